/*
 * Shop card that shows whether its item can be bought and sells it on click. It keeps the bought
 * state in PlayerPrefs under the object's name and the balance under "gold".
 */
using UnityEngine;

public class cardScr : MonoBehaviour {
	

	// Use this for initialization
	void Start () {
		// A stored 1 means the item was already bought, so the card starts locked.
		if (PlayerPrefs.GetInt (name)==1)
			GetComponentInChildren<locker>().locked=true;
	}
	
	// Update is called once per frame
	void Update () {

   	}
	public void check(){
		if (!GetComponentInChildren<locker>().locked){
				// The item is affordable when its price does not exceed the saved gold, and the
				// enabled collider lets OnMouseDown fire.
				if (GetComponentInChildren<ItemCost>().price <= PlayerPrefs.GetInt("gold")){
					GetComponent<SpriteRenderer>().sprite=  Resources.Load("arts/card3", typeof(Sprite)) as Sprite;
					GetComponent<Collider2D>().enabled=true;
				}
				else{
					GetComponent<SpriteRenderer>().sprite=  Resources.Load("arts/card", typeof(Sprite)) as Sprite;
					GetComponentInChildren<LabelUpUi>().gameObject.GetComponent<MLabel>().text=string.Empty;
					GetComponent<Collider2D>().enabled=false;
				}
		}
		else{
			GetComponent<SpriteRenderer>().sprite=  Resources.Load("arts/card", typeof(Sprite)) as Sprite;
			GetComponentInChildren<LabelUpUi>().gameObject.GetComponent<MLabel>().text=string.Empty;
			GetComponent<Collider2D>().enabled=false;

			}
		}
	void OnMouseDown(){
		PlayerPrefs.SetInt (name,1);
		GetComponentInChildren<locker>().lockThis();
		PlayerPrefs.SetInt("gold",PlayerPrefs.GetInt("gold")-GetComponentInChildren<ItemCost>().price);
		// Every card is rechecked because the lower balance may make others unaffordable.
		foreach(GameObject card in Camera.main.GetComponent<Shop>().cards)
		{
			card.GetComponent<cardScr>().check();
		}
		GameObject.Find("Coins").GetComponent<MLabel>().text=string.Empty+PlayerPrefs.GetInt("gold");
	}
}
