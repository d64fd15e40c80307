using System.Linq;
using UnityEngine;
using Xunit;

public class GameSceneTests : SceneTest
{
	readonly GameObject ball;

	public GameSceneTests ()
	{
		Game.levelMode = true;
		Example.BuildGameScene ();
		ball = GameObject.Find ("ball");
		Engine.Frame ();
	}

	GameObject Take (int bonus)
	{
		GameObject clone = (GameObject)Object.Instantiate (Camera.main.GetComponent<Game> ().bonuses [bonus]);
		Engine.Frame ();
		clone.SendMessage ("OnTriggerEnter2D", ball.GetComponent<Collider2D> ());
		return clone;
	}

	[Fact]
	public void BallSteersWithTheShadowAndComesBackAtTheOtherEdge ()
	{
		Input.keys.Add (KeyCode.RightArrow);
		Engine.Frame ();
		Assert.Equal (4.5f * Time.deltaTime, ball.transform.position.x, 4);
		Assert.Equal (ball.transform.position.x, GameObject.Find ("shadow").transform.position.x);
		Assert.Equal (ball.transform.position.y - 0.3f, GameObject.Find ("shadow").transform.position.y, 4);
		ball.transform.position = new Vector3 (12, 3, 0);
		Engine.Frame ();
		Assert.InRange (ball.transform.position.x, -11.7f, -11.3f);
	}

	[Fact]
	public void EdgeSpendsTheBonusBallThenEndsTheRun ()
	{
		Renderer bonusBall = GameObject.Find ("BonusBall").GetComponent<Renderer> ();
		bonusBall.enabled = true;
		ball.transform.position = new Vector3 (5, 1, 0);
		Collision2D edge = new Collision2D { collider = GameObject.Find ("Edges2").GetComponent<Collider2D> () };
		ball.SendMessage ("OnCollisionEnter2D", edge);
		Assert.False (bonusBall.enabled);
		Assert.True (Playing ("FailSnd"));
		Assert.Equal (new Vector3 (0, 2, 0), ball.transform.position);
		Assert.False (Game.endMenu);
		ball.SendMessage ("OnCollisionEnter2D", edge);
		Assert.True (Game.endMenu);
		Assert.True (Playing ("LoseSnd"));
	}

	[Fact]
	public void TakenBonusFadesAndGoesAndAMissedOneFloatsAway ()
	{
		GameObject blue = Take (0);
		Assert.True (GameObject.Find ("BonusBall").GetComponent<Renderer> ().enabled);
		Engine.Frame ();
		Assert.True (blue.GetComponent<SpriteRenderer> ().color.a < 1);
		for (int i = 0; i < 55; i++)
			Engine.Frame ();
		Assert.DoesNotContain (blue, Engine.scene);
		GameObject missed = (GameObject)Object.Instantiate (blue);
		Engine.Frame ();
		Transform backi = GameObject.Find ("Backi").transform;
		float missedY = missed.transform.position.y, backiY = backi.position.y;
		Time.deltaTime = 0.05f;
		Engine.Frame ();
		Time.deltaTime = Time.fixedDeltaTime;
		Assert.Equal (0.85f * (backi.position.y - backiY), missed.transform.position.y - missedY, 4);
		missed.transform.position = new Vector3 (0, 9.5f, 0);
		Engine.Frame ();
		Assert.DoesNotContain (missed, Engine.scene);
	}

	[Fact]
	public void RedAndGreenChangeTheClock ()
	{
		Game.minutes = 1;
		Game.MainTimer = 20;
		Game.vminuse = false;
		Take (1);
		Assert.Equal (0, Game.minutes);
		Take (1);
		Assert.Equal (40, Game.MainTimer);
		Assert.True (Game.vminuse);
		Take (2);
		Assert.Equal (20, Game.MainTimer);
		Assert.False (Game.vminuse);
		Assert.Equal (0, Game.minutes);
	}

	[Fact]
	public void StartBuildsFiveDesksEachBelowTheLast ()
	{
		GameObject[] desks = Engine.scene.Where (g => g.name == "desk").ToArray ();
		Assert.Equal (5, desks.Length);
		for (int i = 1; i < desks.Length; i++)
			Assert.True (desks [i].transform.position.y < desks [i - 1].transform.position.y);
		Assert.All (desks, desk => Assert.NotNull (desk.transform.GetComponentInChildren<desk102> ()));
		GameObject piece = new GameObject ("desk101");
		piece.transform.position = new Vector3 (1, 7, 0);
		piece.AddComponent<desk101> ();
		Engine.Frame ();
		Assert.Same (Game.curDesk.transform, piece.transform.parent);
		Assert.Equal (new Vector3 (1, 0, 0), piece.transform.localPosition);
	}

	[Fact]
	public void FinishScrollsInAndEndsTheLevelAsWon ()
	{
		GameObject finish = GameObject.Find ("finish");
		float y = finish.transform.position.y;
		Engine.Frame ();
		Assert.True (finish.transform.position.y > y);
		ball.transform.position = new Vector3 (2, 3, 0);
		finish.SendMessage ("OnTriggerEnter2D", ball.GetComponent<Collider2D> ());
		Assert.False (finish.GetComponent<Collider2D> ().enabled);
		Assert.Equal (2, finish.transform.position.x);
		Assert.True (finish.GetComponent<Animator> ().enabled);
		Assert.Contains ("Level complete", Printed (() => finish.SendMessage ("endLevel")));
		Assert.True (Game.endMenu);
	}
}
