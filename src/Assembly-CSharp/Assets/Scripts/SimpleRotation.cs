/*
 * Enables the gyro at Start, snaps to its attitude, then eases toward it each frame at a rate set
 * by speed.
 */
using UnityEngine;

public class SimpleRotation : MonoBehaviour {

	public Vector3 rot;
	public float speed;

	void Start() {
		SensorHelper.ActivateRotation();
		transform.rotation = SensorHelper.rotation;
	}

	void Update() {
		transform.rotation = Quaternion.Slerp(transform.rotation, SensorHelper.rotation, Time.deltaTime * speed);
	}
}
