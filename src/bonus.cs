using UnityEngine;

public class bonus : MonoBehaviour {
	
	bool dest; //dissapering after colliding with the ball object
	
	void Start () {//initial values
		
		dest=false;
		// The collider stays off for the first 1.3 seconds so a freshly spawned pickup cannot be
		// hit at once.
		Invoke ("enabCol",1.3f);//calls the enabCol() method after 1.3 seconds
		// X is random within the width of "Back" less half the pickup's width on each side, so the
		// pickup stays fully inside.
		this.transform.position=new Vector3(Random.Range (-GameObject.Find ("Back").GetComponent<SpriteRenderer>().sprite.bounds.size.x/2+this.GetComponent<SpriteRenderer>().sprite.bounds.size.x/2,GameObject.Find ("Back").GetComponent<SpriteRenderer>().sprite.bounds.size.x/2-this.GetComponent<SpriteRenderer>().sprite.bounds.size.x/2),Game.curDesk.transform.position.y+0.5f,0);//generating a random position on the left and on the right
	}
	
	
	void Update () {
		if (!Game.endMenu && !MPause.shown){
			// Moves at 85% of the course scroll speed while not paused or on the end menu.
			this.transform.Translate(Vector3.up*Time.deltaTime*GameObject.Find ("Backi").GetComponent<ScrollingScript>().speed.y*0.85f);
		}
		if (this.transform.position.y>9) {//desapearing if it didnt collide the ball
			Destroy(this.gameObject);
		}
		if (dest){//colliding
			transform.Translate(Vector2.up*Time.deltaTime*1.5f);
			GetComponent<MSprite>().alpha-=0.02f;
			// The guard stops a new destroy from being queued every frame during the fade.
			if (!IsInvoking("destr"))
				Invoke ("destr", 1);//destroying the bonus after a delay of 1 second

		}
		}
	

	void OnTriggerEnter2D(Collider2D coll) {//colliding
		if(coll.name == "ball")//colliding with ball
		{
			switch (this.name)
			{//smth for every bonus (not the best realtzn)
				case "ball_blue(Clone)": //plus bonus
					if (!GameObject.Find("BonusBall").GetComponent<Renderer>().enabled)
					{
						GameObject.Find("BonusBall").GetComponent<Renderer>().enabled=true;
					}
					GetComponent<Collider2D>().enabled=false;
					dest=true;
					break;
				case "ball_red(Clone)": //time reduction bonus
					// With zero minutes left, the seconds are mirrored (e.g. 20 becomes 40) and
					// vminuse is set instead of going below zero.
					if (Game.minutes==0 && Game.vminuse==false)
					{
						Game .MainTimer=60-Game.MainTimer;
						Game.vminuse=true;
					}
					else
						Game.minutes-=1;
					GetComponent<Collider2D>().enabled=false;
					dest=true;
					break;
				case "ball_green(Clone)":// time increase bonus , the target for red bonus
					// Reverses the red pickup's mirroring when still at zero minutes, so red then
					// green returns the same seconds.
					if (Game.minutes==0 && Game.vminuse==true)
					{
						Game .MainTimer=60-Game.MainTimer;
						Game.vminuse=false;
					}
					else
						Game.minutes+=1;
					GetComponent<Collider2D>().enabled=false;
					dest=true;
					break;
			}
		}
	}

	void enabCol(){//calling by invoke method 1.3 seconds after class initialisation
		GetComponent<Collider2D>().enabled=true;
	}
	void destr(){
		Destroy(this.gameObject);
	}
}
