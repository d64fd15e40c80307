using UnityEngine;
using System.Collections.Generic;

public class Vybor : MonoBehaviour
{
	public static int ballNum;
	public static int backNum;

	void Start ()
	{
		Swipe.str ();
		add (Swipe.balls, Swipe.b1, Swipe.b2, Swipe.b3);
		add (Swipe.backs, Swipe.bc1, Swipe.bc2, Swipe.bc3, Swipe.bc4);
	}

	void add (List<string> list, params string[] names)
	{
		foreach (string entry in names)
			if (!string.IsNullOrEmpty (entry))
				list.Add (entry);
	}
}
