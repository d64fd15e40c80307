using UnityEngine;
using Xunit;

public class ShopTests : SceneTest
{
	static GameObject Child (GameObject parent, string name)
	{
		GameObject child = new GameObject (name);
		child.transform.parent = parent.transform;
		return child;
	}

	/// <summary>
	/// A shop card carrying the children the tests check: a locker, an ItemCost price and a label
	/// showing that price.
	/// </summary>
	static GameObject Card (string name, int price)
	{
		GameObject card = new GameObject (name);
		card.AddComponent<SpriteRenderer> ();
		card.AddComponent<Collider2D> ();
		card.AddComponent<cardScr> ();
		Child (card, "lock").AddComponent<locker> ();
		Child (card, "cost").AddComponent<ItemCost> ().price = price;
		GameObject label = Child (card, "price");
		label.AddComponent<MeshRenderer> ();
		label.AddComponent<LabelUpUi> ().text = price.ToString ();
		return card;
	}

	static void OpenShop (params GameObject[] cards)
	{
		new GameObject ("Coins").AddComponent<MLabel> ();
		GameObject camera = new GameObject ("Main Camera");
		camera.AddComponent<Camera> ();
		camera.AddComponent<Shop> ().cards = cards;
		// One frame, so the shop has started up before the test looks at the cards.
		Engine.Frame ();
	}

	[Fact]
	public void BuyingACardTakesItsPriceAndLocksWhatTheGoldNoLongerCovers ()
	{
		// With 100 gold, buying the 80 hat leaves 20, which no longer covers the 50 scarf.
		PlayerPrefs.SetInt ("gold", 100);
		GameObject bought = Card ("hat", 80), other = Card ("scarf", 50);
		OpenShop (bought, other);
		Assert.True (other.GetComponent<Collider2D> ().enabled);
		bought.SendMessage ("OnMouseDown");
		Assert.Equal (20, PlayerPrefs.GetInt ("gold"));
		Assert.Equal (1, PlayerPrefs.GetInt ("hat"));
		Assert.True (bought.transform.GetComponentInChildren<locker> ().locked);
		Assert.Equal ("20", GameObject.Find ("Coins").GetComponent<MLabel> ().text);
		Assert.False (bought.GetComponent<Collider2D> ().enabled);
		Assert.False (other.GetComponent<Collider2D> ().enabled);
		Assert.Equal ("", other.transform.GetComponentInChildren<LabelUpUi> ().text);
	}

	[Fact]
	public void ACardBoughtBeforeIsLockedWhenTheShopOpens ()
	{
		PlayerPrefs.SetInt ("gold", 100);
		// A stored 1 under a card's name marks it bought, just as buying the hat stores 1 under
		// "hat".
		PlayerPrefs.SetInt ("boots", 1);
		GameObject card = Card ("boots", 10);
		OpenShop (card);
		Assert.False (card.GetComponent<Collider2D> ().enabled);
		// Opening the shop only shows the gold and never charges for cards already owned.
		Assert.Equal ("100", GameObject.Find ("Coins").GetComponent<MLabel> ().text);
	}

	/// <summary>
	/// Pressing at x 0 and releasing at x gives a swipe of length x.
	/// </summary>
	static void Drag (GameObject target, float x)
	{
		Input.mousePosition = new Vector3 (0, 0, 0);
		target.SendMessage ("OnMouseDown");
		Input.mousePosition = new Vector3 (x, 0, 0);
		target.SendMessage ("OnMouseUp");
	}

	[Fact]
	public void SwipesCycleTheBallsAndKeepASingleBackground ()
	{
		Swipe.b2 = "s_b2";
		Vybor.ballNum = 0;
		new GameObject ("choice").AddComponent<Vybor> ();
		GameObject ball = new GameObject ("ball"), back = new GameObject ("back");
		foreach (GameObject target in new [] { ball, back }) {
			target.AddComponent<SpriteRenderer> ();
			target.AddComponent<Swipe> ().minSwipeDistX = 50;
		}
		Engine.Frame ();
		Drag (ball, 100);
		Assert.Equal (1, Vybor.ballNum);
		Assert.Equal ("s_b2", ball.GetComponent<SpriteRenderer> ().sprite.name);
		// With two balls, the number wraps from 1 back to 0.
		Drag (ball, 100);
		Assert.Equal (0, Vybor.ballNum);
		// A swipe the other way also moves to the other ball, here from 0 to 1.
		Drag (ball, -100);
		Assert.Equal (1, Vybor.ballNum);
		// 30 is under minSwipeDistX of 50, so it does not count as a swipe.
		Drag (ball, 30);
		Assert.Equal (1, Vybor.ballNum);
		// The background number stays 0 and no sprite is set, so there is only one background.
		Drag (back, 100);
		Assert.Equal (0, Vybor.backNum);
		Assert.Null (back.GetComponent<SpriteRenderer> ().sprite);
	}
}
