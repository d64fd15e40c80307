using UnityEngine;

public class Game : MonoBehaviour
{
	public static bool levelMode = true;
	public static GameObject curDesk;
	public static bool endMenu;
	public static int deskSchet;
	public static int minutes;
	public static float MainTimer;
	public static bool vminuse;
	public GameObject[] bonuses;

	void Start ()
	{
		endMenu = false;
		deskSchet = 0;
		curDesk = null;
		CreateDesk ();
	}

	void Update ()
	{
		// The finish line scrolls in once the last desk is built; endless mode has no finish.
		if (levelMode && deskSchet >= 5)
			finishLevel.move = true;
	}

	public void CreateDesk ()
	{
		GameObject desk = new GameObject ("desk");
		float y = curDesk == null ? GameObject.Find ("ball").transform.position.y - 3 : curDesk.transform.position.y - 4;
		desk.transform.position = new Vector3 (0, y, 0);
		desk.transform.parent = GameObject.Find ("Backi").transform;
		curDesk = desk;
		// The bonus is made first, so that it starts while its desk is still the current one.
		Instantiate (bonuses [Random.Range (0, bonuses.Length)]);
		new GameObject ("desk102").AddComponent<desk102> ();
	}

	public void Complete (bool win, int score)
	{
		endMenu = true;
		Debug.Log (win ? "Level complete" : "Game over");
	}
}
