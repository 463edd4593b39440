/*
 * A pickup that, when the player catches it, fires two fans of 21 shuriken prefabs from the
 * player's position, half a second apart. Awake caches the player and this object's
 * SpriteRenderer, and Update keeps refreshing a ballmov reference whenever a ball-tagged object
 * exists. On contact the pickup hides its sprite, turns off its collider, and schedules the two
 * volleys and its own removal with Invoke.
 */
using UnityEngine;

public class shorikenpower : MonoBehaviour {


	public GameObject shorikenpref;
	GameObject player;

	GameObject shoriken1;
	GameObject shoriken2;
	GameObject shoriken3;
	GameObject shoriken4;
	GameObject shoriken5;
	GameObject shoriken6;
	GameObject shoriken7;
	GameObject shoriken8;
	GameObject shoriken9;
	GameObject shoriken10;
	GameObject shoriken11;
	GameObject shoriken12;
	GameObject shoriken13;
	GameObject shoriken14;
	GameObject shoriken15;
	GameObject shoriken16;
	GameObject shoriken17;
	GameObject shoriken18;
	GameObject shoriken19;
	GameObject shoriken20;
	GameObject shoriken21;

	public SpriteRenderer col;

	ballmov ballmove;



	void Awake () {

		player = GameObject.FindGameObjectWithTag ("Player");
		col = gameObject.GetComponent<SpriteRenderer>();


	}

	// Update is called once per frame
	void Update () {



		// When no ball is found the field is left as it was; a reference to a ball that has since
		// been destroyed compares equal to null under Unity's overloaded equality, which sends a
		// later catch to the second branch.
		if(GameObject.FindGameObjectWithTag("ball")!= null )
		{
			ballmove = GameObject.FindGameObjectWithTag("ball").GetComponentInChildren<ballmov>();

		}


	}


	void OnTriggerEnter2D(Collider2D coll)
	{
		// With a live ball, the catch fires only while ballmov.first is false; while it is true,
		// touching the player does nothing and the pickup stays active.
		if(ballmove != null && coll.gameObject.tag == "Player" && !ballmove.first)
		{
			// The sprite is hidden instead of destroying the object, because pending Invoke calls
			// are dropped when the object is destroyed; the object must live until both volleys
			// fire.
			col.color = Color.clear;
			// Caught once: a second touch of the falling pickup throws no more volleys.
			gameObject.GetComponent<Collider2D>().enabled = false;

			Invoke ("shot1", 0);
			Invoke ("shot1", 0.5f);

			// Two seconds leaves room after the 0.5 second volley, so both fans are spawned before
			// the pickup goes.
			Invoke ("destroy", 2);
		}


		// Same effect as the branch above, for the case where no ball has been seen or the cached
		// one is gone.
		if(ballmove == null && coll.gameObject.tag == "Player")
		{
			col.color = Color.clear;
			gameObject.GetComponent<Collider2D>().enabled = false;

			Invoke ("shot1",  0);
			Invoke ("shot1", 0.5f);

			Invoke ("destroy" , 2);

		}

	}


	/// <summary>
	/// Each call spawns 21 copies at the player's position pushed 5 units along -z, with the
	/// player's rotation; the fields keep only the latest volley's objects.
	/// </summary>
	void shot1()
	{
		shoriken1 = Instantiate(shorikenpref, player.transform.position + new Vector3(0,0,-5),player.transform.rotation);
		shoriken2 = Instantiate(shorikenpref, player.transform.position + new Vector3(0,0,-5),player.transform.rotation);

		shoriken3 = Instantiate(shorikenpref, player.transform.position + new Vector3(0,0,-5),player.transform.rotation);
		shoriken4 = Instantiate(shorikenpref, player.transform.position + new Vector3(0,0,-5),player.transform.rotation);

		shoriken5 = Instantiate(shorikenpref, player.transform.position + new Vector3(0,0,-5),player.transform.rotation);
		shoriken6 = Instantiate(shorikenpref, player.transform.position + new Vector3(0,0,-5),player.transform.rotation);

		shoriken7 = Instantiate(shorikenpref, player.transform.position + new Vector3(0,0,-5),player.transform.rotation);
		shoriken8 = Instantiate(shorikenpref, player.transform.position + new Vector3(0,0,-5),player.transform.rotation);

		shoriken9 = Instantiate(shorikenpref, player.transform.position + new Vector3(0,0,-5),player.transform.rotation);
		shoriken10 = Instantiate(shorikenpref, player.transform.position + new Vector3(0,0,-5),player.transform.rotation);

		shoriken11 = Instantiate(shorikenpref, player.transform.position + new Vector3(0,0,-5),player.transform.rotation);
		shoriken12 = Instantiate(shorikenpref, player.transform.position + new Vector3(0,0,-5),player.transform.rotation);

		shoriken13 = Instantiate(shorikenpref, player.transform.position + new Vector3(0,0,-5),player.transform.rotation);
		shoriken14 = Instantiate(shorikenpref, player.transform.position + new Vector3(0,0,-5),player.transform.rotation);

		shoriken15 = Instantiate(shorikenpref, player.transform.position + new Vector3(0,0,-5),player.transform.rotation);
		shoriken16 = Instantiate(shorikenpref, player.transform.position + new Vector3(0,0,-5),player.transform.rotation);

		shoriken17 = Instantiate(shorikenpref, player.transform.position + new Vector3(0,0,-5),player.transform.rotation);
		shoriken18 = Instantiate(shorikenpref, player.transform.position + new Vector3(0,0,-5),player.transform.rotation);

		shoriken19 = Instantiate(shorikenpref, player.transform.position + new Vector3(0,0,-5),player.transform.rotation);
		shoriken20 = Instantiate(shorikenpref, player.transform.position + new Vector3(0,0,-5),player.transform.rotation);

		shoriken21 = Instantiate(shorikenpref, player.transform.position + new Vector3(0,0,-5),player.transform.rotation);


		// Velocities form an even fan: x steps by 1.2 from 12 down to -12 while y stays 10, so the
		// middle copy, number 11, goes straight up and the outer ones leave about 40 degrees above
		// horizontal (atan(10/12) ≈ 39.8°).
		shoriken1.GetComponent<Rigidbody2D>().velocity = new Vector2(12f,10);
		shoriken2.GetComponent<Rigidbody2D>().velocity = new Vector2(10.8f,10);
		shoriken3.GetComponent<Rigidbody2D>().velocity = new Vector2(9.6f,10);
		shoriken4.GetComponent<Rigidbody2D>().velocity = new Vector2(8.400001f,10);
		shoriken5.GetComponent<Rigidbody2D>().velocity = new Vector2(7.2000003f,10);
		shoriken6.GetComponent<Rigidbody2D>().velocity = new Vector2(6,10);
		shoriken7.GetComponent<Rigidbody2D>().velocity = new Vector2(4.8f,10);
		shoriken8.GetComponent<Rigidbody2D>().velocity = new Vector2(3.6000001f,10);
		shoriken9.GetComponent<Rigidbody2D>().velocity = new Vector2(2.4f,10);
		shoriken10.GetComponent<Rigidbody2D>().velocity = new Vector2(1.2f,10);
		shoriken11.GetComponent<Rigidbody2D>().velocity = new Vector2(0,10);
		shoriken12.GetComponent<Rigidbody2D>().velocity = new Vector2(-1.2f,10);
		shoriken13.GetComponent<Rigidbody2D>().velocity = new Vector2(-2.4f,10);
		shoriken14.GetComponent<Rigidbody2D>().velocity = new Vector2(-3.6000001f,10);
		shoriken15.GetComponent<Rigidbody2D>().velocity = new Vector2(-4.8f,10);
		shoriken16.GetComponent<Rigidbody2D>().velocity = new Vector2(-6,10);
		shoriken17.GetComponent<Rigidbody2D>().velocity = new Vector2(-7.2000003f,10);
		shoriken18.GetComponent<Rigidbody2D>().velocity = new Vector2(-8.400001f,10);
		shoriken19.GetComponent<Rigidbody2D>().velocity = new Vector2(-9.6f,10);
		shoriken20.GetComponent<Rigidbody2D>().velocity = new Vector2(-10.8f,10);
		shoriken21.GetComponent<Rigidbody2D>().velocity = new Vector2(-12,10);
	}

	void destroy()
	{
		Destroy (gameObject);
	}
}
