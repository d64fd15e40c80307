/*
 * Finish line that scrolls up with the background while move is set and the game is not paused or
 * ended. It animates when the ball reaches it.
 */
using UnityEngine;

public class finishLevel : MonoBehaviour {
	public static bool move;
	// Use this for initialization
	void Start () {
		move=false;
	}
	void FixedUpdate () {
	if (move && !Game.endMenu && !MPause.shown){
			this.transform.Translate(Vector3.up*Time.fixedDeltaTime*GameObject.Find ("Backi").GetComponent<ScrollingScript>().speed.y);
		}

	}
	void endLevel(){
		Camera.main.GetComponent<Game>().Complete(true,0);
	}
	void OnTriggerEnter2D(Collider2D coll) {
		if(coll.name == "ball")
		{
			// Disabling the collider makes this trigger fire only once.
			GetComponent<Collider2D>().enabled=false;
			transform.position=new Vector3(coll.gameObject.transform.position.x,transform.position.y,0);
			GetComponent<Animator>().enabled=true;
		}
	}
}
