using UnityEngine;

public class Shop : MonoBehaviour
{
	public GameObject[] cards;

	void Start ()
	{
		foreach (GameObject card in cards)
			card.GetComponent<cardScr> ().check ();
		GameObject.Find ("Coins").GetComponent<MLabel> ().text = string.Empty + PlayerPrefs.GetInt ("gold");
	}
}
