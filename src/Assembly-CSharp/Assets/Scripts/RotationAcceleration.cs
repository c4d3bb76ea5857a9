/*
 * Tilts this object from the accelerometer: smoothed x and z readings, jittered when tremor is on,
 * map to roll and pitch, yaw adds up x every frame, and the raw reading is shown in txtAcc.
 */
using UnityEngine;
using UnityEngine.UI;

public class RotationAcceleration : MonoBehaviour {

	public Text txtAcc;

	[Range(-1,1)]
	public float xr = 0;
	public float hRotation = 0;
	public float vRotation = 0;

	float cameraMovementSpeed = 0.4f;

	public float tm = 0.5f;
	public bool tremor = false;

	Vector2 curVelocity;
	Vector2 cur;

	void Start() {
		cur = new Vector2(Input.acceleration.x, -Input.acceleration.z);
	}

	void Update () {
		txtAcc.text = Input.acceleration.ToString();

		hRotation -= Input.acceleration.z * cameraMovementSpeed;
		xr = Input.acceleration.x;
		float xrr = xr;
		if(tremor) xrr+= Random.Range(-0.07f,0.07f);
		cur = Vector2.SmoothDamp(cur, new Vector2(xrr, -Input.acceleration.z), ref curVelocity, tm);
		vRotation += xr * cameraMovementSpeed;

		// A reading of 0.5 gives 45 degrees, and any magnitude of 1 or more gives 90.
		transform.rotation = Quaternion.Euler(
			Mathf.Lerp(0,90,Mathf.Abs(cur.y)) * Mathf.Sign (cur.y), 
			vRotation, 
			Mathf.Lerp(0,90, Mathf.Abs(cur.x)) * Mathf.Sign (cur.x) * -1
		);

	}
}
