using UnityEngine;

public class ScrollingScript : MonoBehaviour
{
	public Vector2 speed = new Vector2 (0, 2);

	void Update ()
	{
		if (!Game.endMenu && !MPause.shown)
			transform.Translate (Vector3.up * (speed.y * Time.deltaTime));
	}
}
