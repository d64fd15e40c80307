using UnityEngine;

public class MApplication : MonoBehaviour
{
	public static MApplication instance;
	public bool hasBanner;
	public bool pause;

	// The camera's view in world units.
	public Rect worldViewArea {
		get {
			Vector3 center = Camera.main.transform.position;
			float height = Camera.main.orthographicSize * 2;
			float width = height * Screen.width / Screen.height;
			return new Rect (center.x - width / 2, center.y - height / 2, width, height);
		}
	}

	void Awake ()
	{
		instance = this;
	}
}
