/*
 * A click retargets the MainController camera to this object, if it is still viewing the whole
 * model.
 */
using UnityEngine;

public class TargetCatcher : MonoBehaviour {

	void OnMouseDown() {
		FindObjectOfType<MainController>().ChangePointViewOnly(transform);
	}

}
