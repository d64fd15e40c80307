using System;
using UnityEngine;

// Does the engine's part: builds the game scene (scenes are not written) and plays frames.
public static class Example
{
	public static void Main ()
	{
		BuildGameScene ();
		GameObject ball = GameObject.Find ("ball");
		Engine.Frame ();
		Console.WriteLine ("desks built: " + Game.deskSchet);
		Input.keys.Add (KeyCode.RightArrow);
		for (int i = 0; i < 50; i++)
			Engine.Frame ();
		Input.keys.Clear ();
		Console.WriteLine ("after a second of the right arrow: ball " + ball.transform.position + ", shadow " + GameObject.Find ("shadow").transform.position);
		GameObject blue = (GameObject)UnityEngine.Object.Instantiate (Camera.main.GetComponent<Game> ().bonuses [0]);
		Engine.Frame ();
		blue.SendMessage ("OnTriggerEnter2D", ball.GetComponent<Collider2D> ());
		Console.WriteLine ("a blue bonus touched the ball: bonus ball shown " + GameObject.Find ("BonusBall").GetComponent<Renderer> ().enabled);
		Collision2D edge = new Collision2D { collider = GameObject.Find ("Edges2").GetComponent<Collider2D> () };
		ball.SendMessage ("OnCollisionEnter2D", edge);
		Console.WriteLine ("the ball hit the edge: fail sound " + GameObject.Find ("FailSnd").GetComponent<AudioSource> ().isPlaying + ", ball back at " + ball.transform.position + ", run over " + Game.endMenu);
		ball.SendMessage ("OnCollisionEnter2D", edge);
		Console.WriteLine ("the ball hit the edge again: lose sound " + GameObject.Find ("LoseSnd").GetComponent<AudioSource> ().isPlaying + ", run over " + Game.endMenu);
	}

	public static void BuildGameScene ()
	{
		GameObject[] bonuses = { Bonus ("ball_blue"), Bonus ("ball_red"), Bonus ("ball_green") };
		GameObject camera = new GameObject ("Main Camera");
		camera.AddComponent<Camera> ().orthographicSize = 6.4f;
		camera.AddComponent<Game> ().bonuses = bonuses;
		camera.AddComponent<MApplication> ();
		new GameObject ("Backi").AddComponent<ScrollingScript> ();
		GameObject back = new GameObject ("Back");
		back.AddComponent<SpriteRenderer> ().sprite = new Sprite { bounds = new Bounds (Vector3.zero, new Vector3 (7.2f, 12.8f, 0)) };
		back.AddComponent<FitSprite> ();
		GameObject ball = new GameObject ("ball");
		ball.transform.position = new Vector3 (0, 3, 0);
		ball.AddComponent<SpriteRenderer> ().sprite = Resources.Load ("arts/b21", typeof(Sprite)) as Sprite;
		ball.AddComponent<Rigidbody2D> ();
		ball.AddComponent<Collider2D> ();
		GameObject bonusBall = new GameObject ("BonusBall");
		bonusBall.AddComponent<SpriteRenderer> ().enabled = false;
		bonusBall.transform.parent = ball.transform;
		ballScr script = ball.AddComponent<ballScr> ();
		script.moveLeft = KeyCode.LeftArrow;
		script.moveRight = KeyCode.RightArrow;
		script.BonusBall = bonusBall;
		new GameObject ("shadow");
		new GameObject ("b31");
		new GameObject ("FailSnd").AddComponent<AudioSource> ();
		new GameObject ("LoseSnd").AddComponent<AudioSource> ();
		new GameObject ("Edges2").AddComponent<Collider2D> ();
		GameObject finish = new GameObject ("finish");
		finish.transform.position = new Vector3 (0, -20, 0);
		finish.AddComponent<Collider2D> ();
		finish.AddComponent<Animator> ().enabled = false;
		finish.AddComponent<finishLevel> ();
	}

	static GameObject Bonus (string name)
	{
		GameObject bonus = new GameObject (name);
		bonus.AddComponent<SpriteRenderer> ().sprite = new Sprite ();
		bonus.AddComponent<Collider2D> ().enabled = false;
		bonus.AddComponent<MSprite> ();
		bonus.AddComponent<bonus> ();
		bonus.SetActive (false);
		return bonus;
	}
}
