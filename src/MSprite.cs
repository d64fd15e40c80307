using UnityEngine;

public class MSprite : MUIComponent
{
	public float alpha {
		get { return GetComponent<SpriteRenderer> ().color.a; }
		set {
			Color color = GetComponent<SpriteRenderer> ().color;
			color.a = value;
			GetComponent<SpriteRenderer> ().color = color;
		}
	}
}
