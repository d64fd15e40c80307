using UnityEngine;
using Xunit;

public class UiTests : SceneTest
{
	public UiTests ()
	{
		GameObject camera = new GameObject ("Main Camera");
		// Half-height 6.4 gives a view 12.8 units high.
		camera.AddComponent<Camera> ().orthographicSize = 6.4f;
		camera.AddComponent<MApplication> ();
	}

	/// <summary>
	/// R is added before T, so T always lands on an object that already has its renderer.
	/// </summary>
	static T Part<R, T> (string name) where R : Renderer, new() where T : MUIComponent, new()
	{
		GameObject part = new GameObject (name);
		part.AddComponent<R> ();
		return part.AddComponent<T> ();
	}

	static MPause Pause ()
	{
		// The pause finds these sounds by object name, and Playing looks them up the same way.
		foreach (string sound in new [] { "DownSnd", "UpSnd" }) {
			GameObject source = new GameObject (sound);
			source.AddComponent<AudioSource> ();
			source.AddComponent<MSound> ();
		}
		GameObject popup = new GameObject ("pause");
		popup.AddComponent<BoxCollider2D> ();
		MPause pause = popup.AddComponent<MPause> ();
		pause.back = Part<SpriteRenderer, MSprite> ("back");
		pause.label = Part<MeshRenderer, MLabel> ("label");
		pause.menuBtn = Part<SpriteRenderer, MButton> ("menu");
		pause.resumeBtn = Part<SpriteRenderer, MButton> ("resume");
		pause.replayBtn = Part<SpriteRenderer, MButton> ("replay");
		Engine.Frame ();
		return pause;
	}

	[Fact]
	public void PausePopupShowsAboveTheGameAndResumes ()
	{
		MPause pause = Pause ();
		Assert.True (MPause.shown && MApplication.instance.pause);
		Assert.Equal ("Pause", pause.label.GetComponent<MLabel> ().text);
		Assert.Equal ("popup", pause.label.renderer.sortingLayerName);
		Assert.Equal (pause.back.renderer.sortingOrder + 1, pause.label.renderer.sortingOrder);
		// The collider covers the whole view: 2 × 6.4 = 12.8 high and 12.8 × 16/9 ≈ 22.76 wide on
		// a 16:9 view.
		Assert.Equal (12.8f, pause.GetComponent<BoxCollider2D> ().size.y, 4);
		Assert.Equal (12.8f * 16 / 9, pause.GetComponent<BoxCollider2D> ().size.x, 4);
		pause.resumeBtn.gameObject.SendMessage ("OnMouseDown");
		Assert.True (Playing ("DownSnd"));
		pause.resumeBtn.gameObject.SendMessage ("OnMouseUp");
		Assert.True (Playing ("UpSnd"));
		// The popup is removed on the next frame, not during OnMouseUp.
		Engine.Frame ();
		Assert.DoesNotContain (pause.gameObject, Engine.scene);
		Assert.False (MPause.shown || MApplication.instance.pause);
	}

	[Fact]
	public void PauseMenuAndReplayLoadTheirScenes ()
	{
		MPause pause = Pause ();
		// The scene loads on release alone, with no press before it.
		pause.menuBtn.gameObject.SendMessage ("OnMouseUp");
		Assert.Equal ("Menu", Application.loadedLevelName);
		pause.replayBtn.gameObject.SendMessage ("OnMouseUp");
		Assert.Equal ("Game", Application.loadedLevelName);
	}

	[Fact]
	public void BackKeyClosesThePause ()
	{
		MPause pause = Pause ();
		// Escape stands for the device's back key.
		Input.keys.Add (KeyCode.Escape);
		Engine.Frame ();
		Assert.DoesNotContain (pause.gameObject, Engine.scene);
		Assert.False (MPause.shown);
	}

	[Fact]
	public void MenuButtonsShrinkWhilePressedAndOpenTheirScene ()
	{
		GameObject end = new GameObject ("end");
		end.AddComponent<EndlessGame> ();
		end.SendMessage ("OnMouseDown");
		Assert.Equal (0.8f, end.transform.localScale.x, 4);
		end.SendMessage ("OnMouseUp");
		Assert.Equal (1, end.transform.localScale.x, 4);
		Assert.False (Game.levelMode);
		Assert.Equal ("Game", Application.loadedLevelName);
		// It is the same component, and only the object's name picks the scene it opens.
		GameObject levels = new GameObject ("levels");
		levels.AddComponent<EndlessGame> ();
		levels.SendMessage ("OnMouseUp");
		Assert.Equal ("Levels", Application.loadedLevelName);
	}

	[Theory]
	[InlineData (false, 1, 0)]
	[InlineData (true, 12.8f, 50 * 2.15f / 320)]
	public void FitSpriteFitsTheViewOnce (bool banner, float height, float raised)
	{
		MApplication.instance.hasBanner = banner;
		GameObject back = new GameObject ("Back");
		back.AddComponent<SpriteRenderer> ().sprite = new Sprite ();
		back.AddComponent<FitSprite> ().IsFitHeight = true;
		Engine.Frame ();
		// A second frame checks that the fit is not applied again.
		Engine.Frame ();
		Assert.Equal (MApplication.instance.worldViewArea.width, back.transform.localScale.x, 4);
		Assert.Equal (height, back.transform.localScale.y, 4);
		Assert.Equal (raised, back.transform.position.y, 4);
	}

	[Fact]
	public void LabelPutsItsMeshOnItsOrderAndLayer ()
	{
		LabelUpUi label = Part<MeshRenderer, LabelUpUi> ("label");
		label.order = 5;
		label.layer = 2;
		Engine.Frame ();
		Assert.Equal (5, label.GetComponent<MeshRenderer> ().sortingOrder);
		Assert.Equal (2, label.GetComponent<MeshRenderer> ().sortingLayerID);
	}

	[Fact]
	public void BannerAsksForAnInterstitialAtStart ()
	{
		new GameObject ("banner").AddComponent<FullScreenBanner> ();
		// The interstitial request shows up as console output, so it is caught through Printed.
		Assert.Contains ("com.am.events.Event.showInterstitial", Printed (Engine.Frame));
	}
}
