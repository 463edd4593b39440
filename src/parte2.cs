/*
 * Keeps creats hidden until a ball leaves this collider while exactly one object tagged brick
 * remains; then it shows creats and destroys every object in destroys.
 */
using UnityEngine;

	public class parte2 : MonoBehaviour {
		public GameObject[] creats;
		public GameObject[] destroys;
	// Use this for initialization
		void Start () {

			foreach (GameObject creat in creats) {				
					creat.SetActive(false);
			}
		}

		void OnCollisionExit2D (Collision2D coll)
		{
			if (coll.gameObject.tag == "ball" && GameObject.FindGameObjectsWithTag ("brick").Length == 1) {

				foreach (GameObject creat in creats) {				
						creat.SetActive(true);
				}
				foreach (GameObject destroy in destroys) {				
						Destroy(destroy);
				}
			}
		}
	
		

}
