using UnityEngine;

public class desk101 : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Attaches to the current desk and sets local y to 0 so the piece lines up with it.
		transform.parent=Game.curDesk.transform;
		transform.localPosition=new Vector3(transform.localPosition.x,0,0);
	}
	
	// Update is called once per frame
	void Update () {
	
		}
}
