using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Each test starts from an empty scene, as after a level load.
public abstract class SceneTest
{
	protected SceneTest ()
	{
		// Input keys are static, so a key pressed in one test would otherwise still be held down
		// in the next.
		Input.keys.Clear ();
		Application.LoadLevel ("");
		Engine.Frame ();
	}

	protected static bool Playing (string sound)
	{
		return GameObject.Find (sound).GetComponent<AudioSource> ().isPlaying;
	}

	protected static string Printed (System.Action action)
	{
		TextWriter console = System.Console.Out;
		StringWriter output = new StringWriter ();
		// Anything the action writes to the console is captured here instead.
		System.Console.SetOut (output);
		action ();
		System.Console.SetOut (console);
		return output.ToString ();
	}
}
