/*
 * Sets MPause.shown and the application pause flag while the popup exists, and OnDestroy clears
 * both. Resume and back therefore only need to destroy the object. The other two buttons leave the
 * popup for the Menu or Game scene instead.
 */
using UnityEngine;

public class MPause : MScene
{
	public static bool shown = false;
	public MUIComponent label;
	public MButton menuBtn;
	public MButton resumeBtn;
	public MButton replayBtn;

	protected override void InitGui ()
	{
		base.InitGui ();
		MPause.shown = true;
		MApplication.instance.pause = true;

		// Each button plays DownSnd on press and UpSnd on release before acting.
		menuBtn.onDown = (MButton a) => {
			getSound ("DownSnd").play ();
		};
		menuBtn.onClick = (MButton a) => {
			getSound ("UpSnd").play ();
			Application.LoadLevel ("Menu");
		};
		resumeBtn.onDown = (MButton a) => {
			getSound ("DownSnd").play ();
		};
		resumeBtn.onClick = (MButton a) => {
			getSound ("UpSnd").play ();
			// Destroying the popup triggers OnDestroy, which unpauses the application.
			Destroy (gameObject);
		};
		replayBtn.onDown = (MButton a) => {
			getSound ("DownSnd").play ();
		};
		replayBtn.onClick = (MButton a) => {
			getSound ("UpSnd").play ();
			Application.LoadLevel ("Game");
		};
		label.GetComponent<MLabel> ().text = Localization.getText ("pause");
		back.renderer.sortingLayerName = "popup";
		
		label.renderer.sortingLayerName = back.renderer.sortingLayerName;
		// One above the background, so the label draws over it within the popup layer.
		label.renderer.sortingOrder = back.renderer.sortingOrder + 1;
		
		menuBtn.renderer.sortingLayerName = "popup";
		resumeBtn.renderer.sortingLayerName = "popup";
		replayBtn.renderer.sortingLayerName = "popup";
		GetComponent<BoxCollider2D> ().size = new Vector2 (MApplication.instance.worldViewArea.width, MApplication.instance.worldViewArea.height);
	}



	void OnDestroy ()
	{
		MPause.shown = false;
		MApplication.instance.pause = false;
	
	}

	protected override void OnBackClick ()
	{
		base.OnBackClick ();
		Destroy (gameObject);
	}

}
