using UnityEngine;

public class ballScr : MonoBehaviour {
	
	public KeyCode moveLeft;                
	public KeyCode moveRight; 
	public GameObject BonusBall;

	public float rightG=3.31f;
	public float leftG =-3.24f;
	private Vector3 begPos;
	
	void Start () {
		begPos=transform.position;
		// Respawn point for the bonus-ball save is one unit below where the ball started.
		begPos.y--;
	}

	void FixedUpdate () {
		// When the ball goes off screen it is put on the edge on the opposite side, 0.3 beyond the
		// half width of "Back".
		if (!GetComponent<Renderer>().IsVisibleFrom(Camera.main))//ball object went beyond the boundaries of the game screen onto the black background. This code ‘returns’ it back in such case by placing ball's position to the corresponding edge of the game screen
		{
			if (transform.position.x<Camera.main.transform.position.x)// The ball reached left edge.
			{
				transform.position= new Vector3(GameObject.Find("Back").GetComponent<SpriteRenderer>().bounds.size.x/2+0.3f,transform.position.y,0);
			}
			else if (transform.position.x>Camera.main.transform.position.x)//right edge
			{
				transform.position= new Vector3(-GameObject.Find("Back").GetComponent<SpriteRenderer>().bounds.size.x/2-0.3f,transform.position.y,0);
			}
		}

		GameObject.Find("shadow").transform.position=new Vector3(this.transform.position.x,transform.position.y-0.3f,0);
		// Tilt takes priority; keys are read only when acceleration is exactly zero, as on
		// desktop.
		if (Input.acceleration.x!=0){
			// Sprite "b11" is never spun by tilt.
			if (GetComponent<SpriteRenderer>().sprite.name!="b11"){
				this.transform.Rotate (new Vector3(0, 0, Input.acceleration.x*-20));
			}
			GameObject.Find ("b31").transform.rotation = Quaternion.identity;
			// Dividing by scroll speed makes sideways speed smaller as the course scrolls faster.
			this.rigidbody2D.velocity = new Vector2(Input.acceleration.x *40/GameObject.Find("Backi").GetComponent<ScrollingScript>().speed.y,this.rigidbody2D.velocity.y);//moving by tilting
			GameObject.Find("shadow").transform.position=new Vector3(this.transform.position.x,transform.position.y-0.3f,0);
		}
		else if (Input.GetKey (moveLeft))//moving with pressing left and right keys  
			this.transform.Translate(Vector3.left * (Time.deltaTime * 4.5f));
		else if(Input.GetKey(moveRight))
			this.transform.Translate(Vector3.right * (Time.deltaTime * 4.5f));
		else
			this.transform.Translate(Vector3.zero);
		
	GameObject.Find("shadow").transform.position=new Vector3(this.transform.position.x,transform.position.y-0.3f,0);
	
	}

	void OnCollisionEnter2D(Collision2D coll) {
		if(coll.collider.name == "Edges2")//collided with left or right edge
		{
			// A visible BonusBall acts as one extra life: it is spent and the ball respawns
			// instead of ending the game.
			if (BonusBall.GetComponent<Renderer>().enabled)//if we have bonus it will be disappeared and the ball will be ‘returned’ to its starting position
			{
				GameObject.Find("FailSnd").GetComponent<AudioSource>().Play();
				BonusBall.GetComponent<Renderer>().enabled=false;
				transform.position=begPos;
				
			} 
			else // debuff gameover+fail snd
			{
				Camera.main.GetComponent<Game>().Complete(false,0);
				GameObject.Find("LoseSnd").GetComponent<AudioSource>().Play();
			}
		}	
	}
	
}
