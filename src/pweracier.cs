/*
 * Each time a "ball" object stops touching this one, rolls a chance to spawn one of ten power
 * prefabs at this object's position.
 */
using UnityEngine;

public class pweracier : MonoBehaviour {
	public GameObject power1;
	public GameObject power2;
	public GameObject power3;
	public GameObject power4;
	public GameObject power5;
	public GameObject power6;
	public GameObject power7;
	public GameObject power8;
	public GameObject power9;
	public GameObject power10;
	// Use this for initialization
	void Start () {
	
	}
	
	void OnCollisionExit2D(Collision2D coll){
		if (coll.gameObject.tag == "ball") {
			// Both arguments are integers, so the integer overload runs and returns a whole number
			// from 0 to 102; 103 never occurs.
			float random=Random.Range(0,103);
			// Each power owns a band of three values, so each spawns with chance 3 in 103. Values
			// 0 to 69 and 85 to 87 spawn nothing (73 values in all), and 100 to 102 map to power1.
			// Example: 92 spawns power8.
			if (random>=70 && random<73){
				Instantiate(power2, this.gameObject.transform.position,Quaternion.Euler(new Vector3(0,0,0)));
			}
			if (random>=73 && random<76){
				Instantiate(power3, this.gameObject.transform.position,Quaternion.Euler(new Vector3(0,0,0)));
			}
			if (random>=76 && random<79){
				Instantiate(power4, this.gameObject.transform.position,Quaternion.Euler(new Vector3(0,0,0)));
			}
			if (random>=79 && random<82){
				Instantiate(power5, this.gameObject.transform.position,Quaternion.Euler(new Vector3(0,0,0)));
			}
			if (random>=82 && random<85){
				Instantiate(power6, this.gameObject.transform.position,Quaternion.Euler(new Vector3(0,0,0)));
			}
			if (random>=88 && random<91){
				Instantiate(power7, this.gameObject.transform.position,Quaternion.Euler(new Vector3(0,0,0)));
			}
			if (random>=91 && random<94){
				Instantiate(power8, this.gameObject.transform.position,Quaternion.Euler(new Vector3(0,0,0)));
			}
			if (random>=94 && random<97){
				Instantiate(power9, this.gameObject.transform.position,Quaternion.Euler(new Vector3(0,0,0)));
			}
			if (random>=97 && random<100){
				Instantiate(power10, this.gameObject.transform.position,Quaternion.Euler(new Vector3(0,0,0)));
			}
			if (random>=100 && random<=103){
				Instantiate(power1, this.gameObject.transform.position,Quaternion.Euler(new Vector3(0,0,0)));
			}
		}
	}
}
