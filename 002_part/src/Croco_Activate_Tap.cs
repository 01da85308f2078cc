/*
 * Builds the crocodile's scene step by step after this object is tapped. Start hides the door
 * panels, the crocodile, its base and the GUI, and leaves the AR trigger on. The tap subscription
 * is added on enable and removed on disable or destroy. A tap turns off the pallet's collider,
 * plays a sound and reveals the panels one per second. The crocodile then grows in, attacks and
 * idles before its controls appear.
 */
using UnityEngine;
using System.Collections;

public class Croco_Activate_Tap : MonoBehaviour {
	#region PUBLIC_METHODS
	public GameObject DoorLeft;
	public GameObject DoorTop;
	public GameObject DoorRight;
	public GameObject DoorFront;
	public GameObject DoorBack;
	
	public GameObject Croco;
	public GameObject CrocoBase;
	public GameObject ARPallet;
	
	public GameObject CrocoGUI;
	public GameObject PinchButton;
	public GameObject RotateButton;
	public GameObject OkButton;
	public GameObject DarkScreen;

	public GameObject ARTrigger;
	
	void Start ()
	{       
		DoorLeft.SetActive (false);
		DoorTop.SetActive (false);
		DoorRight.SetActive (false);
		DoorFront.SetActive (false);
		DoorBack.SetActive (false);

		Croco.SetActive(false);
		CrocoBase.SetActive(false);

		ARTrigger.SetActive(true);

		CrocoGUI.SetActive (false);
		PinchButton.SetActive (false);
		RotateButton.SetActive (false);
		OkButton.SetActive (false);
		DarkScreen.SetActive (false);
	}

	void OnEnable () {
		EasyTouch.On_SimpleTap += On_SimpleTap;
	}
	
	void OnDisable () {
		UnsubscribeEvent();
	}
	
	void OnDestroy() {
		UnsubscribeEvent();
	}
	
	void UnsubscribeEvent()
	{
		EasyTouch.On_SimpleTap -= On_SimpleTap;
	}
	
	#endregion // PUBLIC_METHODS
	
	#region EVENT_HANDLERS

	void On_SimpleTap(Gesture gesture)
	{
		// On_SimpleTap is a global event raised for every tap, so only taps that pick this object
		// start the sequence.
		if(gesture.pickObject == gameObject)
		{
			ARPallet.GetComponent<BoxCollider>().enabled=false;

			audio.Play();

			DoorLeft.SetActive (true);
			// The coroutines start together, so the waits count from the tap. Panels show at 1, 2,
			// 3 and 4 s, the AR trigger hides at 4 s, and the crocodile sequence begins at 5.9 s.
			StartCoroutine(EnableTopWall(1));
			StartCoroutine(EnableRightWall(2));
			StartCoroutine(EnableFrontWall(3));
			StartCoroutine(EnableBackWall(4));
			StartCoroutine(EnableCroco(5.9f));
		}
	}
	
	IEnumerator EnableTopWall(float waitTime) {
		yield return new WaitForSeconds(waitTime);
		DoorTop.SetActive (true);
	}
	
	IEnumerator EnableRightWall(float waitTime) {
		yield return new WaitForSeconds(waitTime);
		DoorRight.SetActive (true);
	}
	
	IEnumerator EnableFrontWall(float waitTime) {
		yield return new WaitForSeconds(waitTime);
		DoorFront.SetActive (true);
	}
	
	IEnumerator EnableBackWall(float waitTime) {
		yield return new WaitForSeconds(waitTime);
		DoorBack.SetActive (true);
		ARTrigger.SetActive(false);
	}
	
	IEnumerator EnableCroco(float waitTime) {
		yield return new WaitForSeconds(waitTime);
		CrocoBase.SetActive(true);
		// GrowCroco is started only after the base is shown, so the crocodile appears 5.9 seconds
		// after the tap.
		StartCoroutine(GrowCroco());
	}

	IEnumerator GrowCroco() {
		// The crocodile is activated before its scale animation is played. The buttons then appear
		// after 3.5 s of scaling and 1.667 s of attack, which is 5.9 + 3.5 + 1.667 = 11.067 s
		// after the tap.
		Croco.SetActive(true);
		Croco.animation.Play("Scale_Croco");
		yield return new WaitForSeconds(3.5f);
		Croco.animation.Play("Attack_Croco");
		yield return new WaitForSeconds(1.667f);
		Croco.animation.Play("Idle_Croco");
		PinchButton.SetActive (true);
		RotateButton.SetActive (true);
		OkButton.SetActive (true);
		DarkScreen.SetActive (true);
	}
	#endregion // EVENT_HANDLERS
}
