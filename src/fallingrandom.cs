/*
 * Moves the object down once every 1 to 2 seconds by 0.1 to 0.2 units. Both values are picked at
 * random once in Start and then kept.
 */
using UnityEngine;

public class fallingrandom : MonoBehaviour
{

		float timetofally;
		float movey;
		float timetoy;
	
		void Start ()
		{
		timetofally = Random.Range (1f, 2f);
		timetoy = timetofally;
		movey = Random.Range (-0.2f, -0.1f);
	}
	
		void Update ()
		{

		if (Time.time > timetoy) {
			gameObject.transform.position = new Vector3 (gameObject.transform.position.x, gameObject.transform.position.y + movey, gameObject.transform.position.z);
			timetoy = Time.time +timetofally;
		}
	}
}
