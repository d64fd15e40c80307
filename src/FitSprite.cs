/*
 * On its first Update only, it moves the object to zero on the chosen axes and stretches its
 * sprite to the screen width. With a banner, it also stretches the sprite to the world view height
 * and raises it by an offset derived from the banner height.
 */
using UnityEngine;


public class FitSprite : MonoBehaviour
{
	public bool InCenterXAxis;
	public bool InCenterYAxis;
	public bool IsFitWidth = true;
	public bool IsFitHeight = false;

	/// <summary>
	/// Cleared after the first Update, so fitting runs once.
	/// </summary>
	private bool isFirstUpdate = true;

	public void Update ()
	{
		if (isFirstUpdate) {
			// Fit Width Or Height
			movetoCenter ();
			if (IsFitWidth) {
				fit_width ();
			}
			if (IsFitHeight) {
				fit_height ();
			}
			if (MApplication.instance.hasBanner) {
				transform.position = new Vector3 (transform.position.x, transform.position.y + MBanner.height * 2.15f / 320, transform.position.z);
			}

			isFirstUpdate = false;
		}
	}

	private void movetoCenter ()
	{
		Vector3 position = transform.position;
		transform.position = new Vector3 (InCenterXAxis ? 0 : position.x, InCenterYAxis ? 0 : position.y, position.z);
	}

	// Adapt to left and right, Just for screen width.
	private void fit_width ()
	{
		Vector3 sprite_size = GetComponent<SpriteRenderer> ().sprite.bounds.size;

		float width = 12.8f;
		float screen_ratio = (float)Screen.width / Screen.height;
		// 12.8 is treated as the view height in world units, so a 1920x1080 screen gives about
		// 22.76 units.
		var screen_width = width * screen_ratio;

		float localScale = screen_width / sprite_size.x;

		// Y scale is reset to 1 here, so fit_height must run after this.
		transform.localScale = new Vector3 (localScale, 1, 1);
	}

	//Fit Height  Top And Bottom
	private void fit_height ()
	{
	
		if (MApplication.instance.hasBanner) {

			var height = GetComponent<SpriteRenderer> ().sprite.bounds.size.y;
			var screen_height = MApplication.instance.worldViewArea.height;
	
	
			var ratio = screen_height / height;
			Vector3 localScale = transform.localScale;
			transform.localScale = new Vector3 (localScale.x, ratio, localScale.z);
		}
	}
}
