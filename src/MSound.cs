using UnityEngine;

public class MSound : MonoBehaviour
{
	public void play ()
	{
		GetComponent<AudioSource> ().Play ();
	}
}
