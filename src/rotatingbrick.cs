using UnityEngine;

public class rotatingbrick : MonoBehaviour {

	public float vitese;
	public Vector3 rot;

	public bool therrotpoint;
	public Vector3 rotpoint;

	public bool therrotob;
	public Transform rotob;

	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		//Time.deltaTime * 50 : يستعمل هذا الفيكتيال كسرعة ثابة بجوز عن النهائية

		if(therrotpoint == true){
			//يدور حول نقطة محددة
			gameObject.transform.RotateAround (rotpoint,rot, vitese*Time.deltaTime*50);
		}
		// If both flags are set, both rotations are applied each frame. rotob must be assigned
		// whenever therrotob is true.
		if(therrotob == true){
			//يدور حول عبجكت
			gameObject.transform.RotateAround (rotob.position,rot, vitese*Time.deltaTime*50);
		}
	}
}
