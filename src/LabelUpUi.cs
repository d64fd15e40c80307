using UnityEngine;

public class LabelUpUi : MLabel {
	public int order = 3;
	public int layer = 3;

	void Start ()
	{
		// Sorting is applied once in Start; changing order or layer later has no effect.
		GetComponent<MeshRenderer> ().sortingOrder = order;
		GetComponent<MeshRenderer> ().sortingLayerID = layer;
	}
	// Update is called once per frame
	
	void Update ()
	{
	}
}
