/*
 * Each click applies a relative torque of 50 times dir about axis to this object's Rigidbody.
 */
using UnityEngine;

[RequireComponent(typeof(Rigidbody), typeof(SphereCollider))]
public class WeelRotator : MonoBehaviour {

	Rigidbody rig;
	public float dir = 1f;
	public Vector3 axis = Vector3.up;

	void Start() {
		rig = GetComponent<Rigidbody>();
	}

	void Update() {

	}

	void OnMouseDown() {
		rig.AddRelativeTorque(axis * 50f * dir);
	}
}
