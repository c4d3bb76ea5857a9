/*
 * Swings local Euler angles between start and end along curve; each click flips the sign of step,
 * so t ramps toward duration or back to zero, and the click is forwarded to every entry in add.
 */
using UnityEngine;


[RequireComponent(typeof(BoxCollider))]
public class InteractObject : MonoBehaviour {

	public Vector3 start;
	public Vector3 end;

	public float duration = 2f;
	public float step = -1f;
	public AnimationCurve curve = new AnimationCurve(new Keyframe(0, 0, 1, 1));
	float t = 0;
	public InteractObject[] add;

	void Update() {
		t += Time.deltaTime * step;
		if (t < 0) t = 0;
		if (t > duration) t = duration;
		transform.localEulerAngles = Vector3.Lerp(start, end, curve.Evaluate(t / duration));
	}

	public void OnMouseDown() {

		step = step * -1;

		foreach(var i in add) {
			i.OnMouseDown();
		}
	}
}
