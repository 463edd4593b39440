/*
 * Steps the object by movex and movey on two separate timers set by timetofallx and timetofally.
 * An axis moves only while its coordinate lies strictly inside its min and max bounds.
 */
using UnityEngine;

public class fallingbricks : MonoBehaviour
{

		public float timetofally;
		public float timetofallx;
		public float movey;
		public float movex;
		public float maxy;
		public float miny;
		public float maxx;
		public float minx;
		float timetoy;
		float timetox;

	
		void Start ()
		{

		timetoy = timetofally;
		timetox = timetofallx;
	}
	
		void Update ()
		{
		if (Time.time > timetox) {
			
			// Once a coordinate reaches a bound, that axis stops for good and its timer is no
			// longer renewed. The timers start as absolute Time.time values, so an object created
			// later may step on its first frame.
			if (transform.position.x > minx) {
				if (transform.position.x < maxx) {
					
					gameObject.transform.position = new Vector3 (gameObject.transform.position.x + movex, gameObject.transform.position.y, gameObject.transform.position.z);
					timetox = Time.time +timetofallx;
				}
			}
					
						
				

		}
		if (Time.time > timetoy) {
			if (transform.position.y > miny) {
				if (transform.position.y < maxy) {
					gameObject.transform.position = new Vector3 (gameObject.transform.position.x, gameObject.transform.position.y + movey, gameObject.transform.position.z);
					timetoy = Time.time +timetofally;
				}
			}
		}
	}






		


}
