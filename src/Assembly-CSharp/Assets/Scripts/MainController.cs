/*
 * Runs the app's screens and a camera that orbits a car model. Choosing screen 2 starts
 * LoadingScene, which starts the webcam background, resets parts and distance, enables gyro
 * tracking and moves on to screen 3 after about 2.6 seconds. From then on Update follows the
 * device attitude and keeps the camera distance units behind a smoothed target, which
 * ChangePointView and the zoom calls adjust.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class MainController : MonoBehaviour {

	public float speed = 3f;
	public float distance = 2f;

	public WebCamTexture webCamTexture;
	public RawImage imgCam;

	public GameObject[] goScreen;
	public Image imgCar;

	public int screenN = 1;

	public Transform goModel;
	public Transform goEngine;
	public GameObject[] goCarParts;

	private Transform target;

	bool isGyroAvailable = false;

	#region Camera
	private void InitCam() {
		if (WebCamTexture.devices.Length > 0)
			webCamTexture = new WebCamTexture(WebCamTexture.devices[0].name);
		else webCamTexture = new WebCamTexture();
		print(webCamTexture.width + " " + webCamTexture.height);
		Debug.Log("Camera devices:");
		foreach (var i in WebCamTexture.devices) {
			Debug.Log(i.name);
		}
		imgCam.texture = webCamTexture;
		imgCam.material.mainTexture = webCamTexture;
	}
	#endregion

	#region Unity
	void Awake() {
		#region Simple screens on img
		SetScreen(0);
		#endregion
	}

	#region Zoom
	bool zoom = false;
	float zoomStep = 0;

	public void StopZoom() {
		zoom = false;
	}

	public void StartZoom(float step) {
		zoom = true;
		zoomStep = step;
	}
	#endregion

	#region Screens
	public void SetScreen(int number) {
		screenN = number;
		foreach (var g in goScreen) {
			if (g != null) g.SetActive(false);
		}

		if (goScreen.Length > number && goScreen[number] != null) goScreen[number].SetActive(true);

		if (number == 2) {
			AdController.ShowInterstitial(true);
			StartCoroutine("LoadingScene");
		}
	}

	IEnumerator LoadingScene() {
		isGyroAvailable = false;

		SensorHelper.ActivateRotation();
		yield return new WaitForSeconds(0.3f);

		Show(true);

		target = goModel;
		curTarget = target.position;

		foreach (var i in FindObjectsOfType<InteractObject>()) {
			i.step = -1;
		}

		targDist = distance = 6f;
		zoom = false;

		foreach (var i in goCarParts) {
			i.SetActive(true);
		}

		// Sets the model's yaw to the device yaw plus 180 degrees.
		goModel.eulerAngles = new Vector3(0, 180 + SensorHelper.rotation.eulerAngles.y, 0);

		isGyroAvailable = true;
		// Waits out the rest of the 2.6 seconds, counting the 0.3 already spent.
		yield return new WaitForSeconds(2.6f - 0.3f);
		SetScreen(3);
	}
	#endregion

	public void Show(bool bShow) {

		if (webCamTexture == null) InitCam();

		if (bShow) webCamTexture.Play();
		else webCamTexture.Stop();
	}

	/// <summary>
	/// Clicking the current target again returns to the whole model and multiplies targDist by 1.2,
	/// while leaving the model for a part divides it by 1.2, so 6 becomes 5 and then 6 again. Car
	/// parts show only while the model is the target.
	/// </summary>
	public void ChangePointView(Transform targ) {
		if (targ == target) {
			target = goModel;
			targDist *= 1.2f;
		}
		else {
			if (target == goModel) 
				targDist /= 1.2f;
			target = targ;
		}

		foreach (var i in goCarParts) {
			i.SetActive(target == goModel);
		}
	}

	public void ChangePointViewOnly(Transform targ) {
		if (goModel == target) {
			target = targ;
		}
	}

	float distanceVelocity = 0;
	float targDist = 0;
	Vector3 targetVelocity;
	Vector3 curTarget;

	void Update() {

		// While zoom is held, targDist moves by 2 times zoomStep per second and is floored at
		// zero; the 1-second SmoothDamp below then eases distance toward it.
		if (zoom) {
			targDist += zoomStep * Time.deltaTime * 2;
			if (targDist < 0) targDist = 0;
			distance = Mathf.SmoothDamp(distance, targDist, ref distanceVelocity, 0.01f);
		}

		distance = Mathf.SmoothDamp(distance, targDist, ref distanceVelocity, 1f);
		if(isGyroAvailable) {
			transform.rotation = Quaternion.Slerp(transform.rotation, SensorHelper.rotation, Time.deltaTime * speed);

			curTarget = Vector3.SmoothDamp(curTarget, target.position, ref targetVelocity, 1f);
			// Places the camera distance units back along its own forward axis from the target, so
			// it circles the target as the device turns.
			transform.position = curTarget + transform.forward * (-distance);
		}
		if (Input.GetKeyDown(KeyCode.Escape)) {
			BtnExit_Click();
		}

	}

	/// <summary>
	/// Quits from screen 0 and returns to screen 0 from screens 1 and 3; other screens ignore it.
	/// </summary>
	public void BtnExit_Click() {
		if (screenN == 0) {
			Application.Quit();
		} else if (screenN == 3) {
			AdController.ShowInterstitial(AdController.ADProvider.UnityAD);
			SetScreen(0);
		} else if (screenN == 1) {
			AdController.ShowInterstitial(AdController.ADProvider.UnityAD);
			SetScreen(0);
		}
	}

	#endregion
}
