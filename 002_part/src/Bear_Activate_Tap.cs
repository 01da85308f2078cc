/*
 * Builds the bear's scene step by step after this object is tapped. Start hides the door panels,
 * the bear, its base and the GUI, and leaves the AR trigger on. The tap subscription is added on
 * enable and removed on disable or destroy. A tap first turns off the pallet's collider and plays
 * a sound. Door panels then appear one per second, the AR trigger goes away with the last panel,
 * and the bear and its controls follow.
 */
using UnityEngine;
using System.Collections;

public class Bear_Activate_Tap : MonoBehaviour {
	#region PUBLIC_METHODS
	public GameObject DoorLeft;
	public GameObject DoorTop;
	public GameObject DoorRight;
	public GameObject DoorFront;
	public GameObject DoorBack;
	
	public GameObject Bear;
	public GameObject BearBase;
	public GameObject ARPallet;
	
	public GameObject BearGUI;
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

		Bear.SetActive(false);
		BearBase.SetActive(false);

		ARTrigger.SetActive(true);

		BearGUI.SetActive (false);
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
			// All coroutines start in the same frame, so each wait is an offset from the tap. The
			// top panel shows at 1 s, right at 2 s, front at 3 s, back at 4 s, the bear at 7.2 s,
			// and idle plus buttons at 9.2 s.
			StartCoroutine(EnableTopWall(1));
			StartCoroutine(EnableRightWall(2));
			StartCoroutine(EnableFrontWall(3));
			StartCoroutine(EnableBackWall(4));
			StartCoroutine(EnableBear(7.2f));
			StartCoroutine(EnableBearIdle(9.2f));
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
		// The AR trigger is hidden at the same moment as the last door panel, 4 seconds after the
		// tap.
		ARTrigger.SetActive(false);
	}

	IEnumerator EnableBear(float waitTime) {
		yield return new WaitForSeconds(waitTime);
		Bear.SetActive (true);
		BearBase.SetActive(true);
	}

	IEnumerator EnableBearIdle(float waitTime) {
		yield return new WaitForSeconds(waitTime);
		// This runs 2 seconds after EnableBear has activated the bear. The idle animation starts,
		// and only then do the pinch, rotate and OK buttons and the dark screen appear.
		Bear.animation.Play("Idle_Bear");
		PinchButton.SetActive (true);
		RotateButton.SetActive (true);
		OkButton.SetActive (true);
		DarkScreen.SetActive (true);
	}

	#endregion // EVENT_HANDLERS
}
