/*
 * Moves the object back and forth between two targets with eased Lerp steps, switching direction
 * on timed Invoke calls.
 */
using UnityEngine;

public class monigbrick : MonoBehaviour {
	public bool satrtx;
	public bool satrty;
	public bool endx;
	public bool endy;
	public Vector3 start;
	public Vector3 end;
	public float timetolerp;
	public float timetostart;

	private Vector3 truestart;
	private Vector3 trueend;
	private float when;

	void Start () {
		when = 0;
	}
	

	void Update () {


		// Targets use the inspector x and/or y only when the matching flag is set and keep the
		// current coordinate otherwise; with neither flag the target keeps its last value,
		// Vector3.zero at first.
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


		if (when == 0 )
		{
			// Each frame covers timetolerp * deltaTime of the remaining distance, e.g. 2 * 0.02 =
			// 4%, so the motion slows near the target.
			gameObject.transform.position = Vector3.Lerp(gameObject.transform.position , trueend , timetolerp * Time.deltaTime);

			Invoke ("starttoendwhen" , timetostart);
		}

		if (when == 1 )
		{
			gameObject.transform.position = Vector3.Lerp(gameObject.transform.position , truestart , timetolerp * Time.deltaTime);
				
			Invoke ("endtostartwhen" , timetostart);
		}
	}
	void starttoendwhen ()
	{
		when = 1;
	}

	void endtostartwhen ()
	{
		when = 0;
	}
}
