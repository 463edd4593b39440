/*
 * Switch toggled each time a ball stops touching it. When on it shows spriton, can rotate around a
 * fixed point or another object, and eases toward the start target; when off it shows spritoff and
 * eases toward the end target. Movement applies to movhim if it is set, otherwise to this object.
 */
using UnityEngine;

public class onoff : MonoBehaviour {
	public Sprite spriton;
	public Sprite spritoff;
	public bool onoroff;
	public SpriteRenderer sr;

	public bool satrtx;
	public bool satrty;
	public bool endx;
	public bool endy;
	public Vector3 start;
	public Vector3 end;
	public float timetolerp;
	public float timetostart;
	public Transform movhim;

	private Vector3 truestart;
	private Vector3 trueend;
	private float when;

	public float vitese;
	public Vector3 rot;

	public bool therrotpoint;
	public Vector3 rotpoint;

	public bool therrotob;
	public Transform rotob;


	void Start () {
		sr = gameObject.GetComponentInChildren <SpriteRenderer> ();
		// The off sprite is shown first; Update replaces it on the next frame if onoroff starts
		// true.
		sr.sprite = spritoff;
	} 
	void OnCollisionExit2D (Collision2D coll)
	{
		if (coll.gameObject.tag == "ball") {
			// Toggles on exit, not on contact, so one bounce flips the state once.
			onoroff = ! onoroff;
		}
	}
	void Update () {

		if (!onoroff) {
			sr.sprite = spritoff;
			when = 0 ;

		}

		if (onoroff) {
			sr.sprite = spriton;
			when = 1 ;

		}

		if ( therrotpoint && when == 1)
		{

			// Turns vitese * 50 degrees per second; both rotations run when both flags are set.
			gameObject.transform.RotateAround(rotpoint , rot , vitese * Time.deltaTime * 50);

		}
		if (therrotob && when == 1)
		{

			gameObject.transform.RotateAround(rotob.position , rot , vitese * Time.deltaTime * 50);

		}


		// Target rules match the axis flags: an unset axis follows the current position each
		// frame.
		if ( satrtx && satrty )
		{
			truestart = start; 
		}

		if ( endx && endy)
		{
			trueend = end; 
		}

		if (satrtx && ! satrty )
		{
			truestart  = new Vector3 (start.x , transform.position.y ,transform.position.z);
		}
		if (endx && ! endy )
		{
			trueend  = new Vector3 (end.x , transform.position.y , transform.position.z);
		}

		if (! satrtx && satrty )
		{
			truestart  = new Vector3 (transform.position.x , start.y ,transform.position.z);
		}
		if (! endx && endy )
		{
			trueend  = new Vector3 (transform.position.x , end.y ,transform.position.z);
		}


		if (when == 0 && movhim == null )
		{
			gameObject.transform.position = Vector3.Lerp(gameObject.transform.position , trueend , timetolerp * Time.deltaTime);

		}

		if (when == 1 && movhim == null  )
		{
			gameObject.transform.position = Vector3.Lerp(gameObject.transform.position , truestart , timetolerp * Time.deltaTime);
	
		}

		if (when == 0 && movhim != null )
		{
			movhim.position = Vector3.Lerp(movhim.position , trueend , timetolerp * Time.deltaTime);

		}
		
		if (when == 1 && movhim != null )
		{
			movhim.position = Vector3.Lerp(movhim.position , truestart , timetolerp * Time.deltaTime);

		}

	}


}
