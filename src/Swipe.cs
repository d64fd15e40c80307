/*
 * Turns a mouse press and release on this object into swipe directions. Horizontal swipes step the
 * shared Vybor.ballNum or Vybor.backNum index through the static balls or backs lists and load the
 * matching sprite from Resources "arts/". Every Swipe instance shares the lists, so str() must
 * have created them and they must be filled before a sideways swipe.
 */
using UnityEngine;
using System.Collections.Generic;

public class Swipe : MonoBehaviour {

	/// <summary>
	/// Sprite names under arts; the GameObject's name, "ball" or "back", picks which list a swipe
	/// walks.
	/// </summary>
	public static List<string> balls;
	public static List<string> backs;
	public static string b1="s_b1";
	public static string b2;
	public static string b3;
	public static string bc1="s_p1";
	public static string bc2;
	public static string bc3;
	public static string bc4;

	/// <summary>
	/// Replaces both lists with new empty ones and drops any names already added.
	/// </summary>
	public static void str(){
		balls = new List<string>();
		backs = new List<string>();
	}


	public float minSwipeDistY;
	public float minSwipeDistX;

	public float swipeDistHorizontal;
	public float swipeDistVertical;

	private Vector3 beginPosition;
	private bool startMoving = false;

	private Vector2 startPos;

	void OnMouseDown() {
		startPos = Input.mousePosition;
	}
	
	void OnMouseUp() {
		
		startMoving=false;
		
		// Only the y difference counts here, so one diagonal release can pass both this check and
		// the horizontal one.
		swipeDistVertical = (new Vector3(0, Input.mousePosition.y, 0) - new Vector3(0, startPos.y, 0)).magnitude;
	
		if(swipeDistVertical > minSwipeDistY)
		{
			// Vertical swipes are only logged and change no state.
			float swipeValue = Mathf.Sign(Input.mousePosition.y - startPos.y);
		
			
			if(swipeValue > 0)
			{
				Debug.Log("Up Swipe");
			}
			else if(swipeValue < 0)
			{
				Debug.Log("Down Swipe");
			}
		}
		
		
		swipeDistHorizontal = (new Vector3(Input.mousePosition.x, 0, 0) - new Vector3(startPos.x, 0, 0)).magnitude;
		
		if(swipeDistHorizontal > minSwipeDistX)
		{
			float swipeValue = Mathf.Sign(Input.mousePosition.x - startPos.x);
		
			
			if(swipeValue > 0){//rightswipe
				Debug.Log("Right Swipe");
				switch(name){
					case "ball":
						if (balls.Count!=1)
						{
								// Wraps forward: with three balls, index 2 goes to 0; any other
								// index steps up by one.
								if (Vybor.ballNum!=balls.Count-1)
									Vybor.ballNum=Vybor.ballNum+1;
								else
									Vybor.ballNum=0;
						GetComponent<SpriteRenderer> ().sprite = Resources.Load ("arts/"+balls[Vybor.ballNum], typeof(Sprite)) as Sprite;
						}
						break;
					case "back":
							if (backs.Count!=1)
							{
								if (Vybor.backNum!=backs.Count-1)
									Vybor.backNum=Vybor.backNum+1;
								else
									Vybor.backNum=0;
						      GetComponent<SpriteRenderer>().sprite=  Resources.Load("arts/"+backs[Vybor.backNum], typeof(Sprite)) as Sprite;

							}
							else
							{
								// With a single background the index is pinned to 0 and the sprite
								// is left alone.
								Vybor.backNum=0;
							}
						break;
				}
			}
			else if(swipeValue < 0){//left swipe
				Debug.Log("Left Swipe");
				switch(name){
					case "ball":
						if (balls.Count!=1)
						{
								// Wraps backward: with three balls, index 0 goes to 2.
								if (Vybor.ballNum!=0)
										Vybor.ballNum=Vybor.ballNum-1;
								else
										Vybor.ballNum=balls.Count-1;
							GetComponent<SpriteRenderer> ().sprite = Resources.Load ("arts/"+balls[Vybor.ballNum], typeof(Sprite)) as Sprite;
						}
						break;
					case "back":
						if (backs.Count!=1)
						{
								if (Vybor.backNum!=0)
										Vybor.backNum=Vybor.backNum-1;
								else
										Vybor.backNum=backs.Count-1;
							GetComponent<SpriteRenderer> ().sprite=  Resources.Load("arts/"+backs[Vybor.backNum], typeof(Sprite)) as Sprite;
						}
						break;
				}
			}
		}
	}
	
	
}
