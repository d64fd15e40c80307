using UnityEngine;

public class EndlessGame : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{

	}

	void OnMouseDown ()
	{
		// Shrinks to 80% while pressed; OnMouseUp divides by 0.8 to restore the original scale.
		transform.localScale *= 0.8f;
	}

	void OnMouseUp ()
	{
		// Only the object named "end" starts endless mode; any other opens level selection.
		if (this.name == "end") {
			Game.levelMode = false;
			Application.LoadLevel ("Game");
		} else {
			Application.LoadLevel ("Levels");
		}

		transform.localScale /= 0.8f;
	}
}
