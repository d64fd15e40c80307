using UnityEngine;

public class MScene : MonoBehaviour
{
	public MSprite back;

	void Start ()
	{
		InitGui ();
	}

	void Update ()
	{
		// Escape is Android's back key.
		if (Input.GetKeyDown (KeyCode.Escape))
			OnBackClick ();
	}

	protected virtual void InitGui ()
	{
	}

	protected virtual void OnBackClick ()
	{
	}

	protected MSound getSound (string name)
	{
		return GameObject.Find (name).GetComponent<MSound> ();
	}
}
