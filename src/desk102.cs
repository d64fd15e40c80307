using UnityEngine;

public class desk102 : MonoBehaviour {

	// Use this for initialization
	void Start () {
		transform.parent=Game.curDesk.transform;
		transform.localPosition=new Vector3(transform.localPosition.x,0,0);
		// Each desk102 asks for another desk until the counter reaches 5, building the course as a
		// chain.
		Game.deskSchet++;
		if (Game.deskSchet<5)
			Camera.main.GetComponent<Game>().CreateDesk();
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

}
