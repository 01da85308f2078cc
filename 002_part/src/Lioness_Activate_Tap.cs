/*
 * Runs the lioness reveal. Start hides the walls, lioness and controls and leaves ARTrigger
 * visible. An EasyTouch simple tap on this object then builds the enclosure one wall per second
 * before the lioness appears. The handler is attached in OnEnable and detached in OnDisable and
 * OnDestroy, so a disabled component ignores taps.
 */
using UnityEngine;
using System.Collections;

public class Lioness_Activate_Tap : MonoBehaviour
{
	
	public GameObject DoorLeft;
	public GameObject DoorTop;
	public GameObject DoorRight;
	public GameObject DoorFront;
	public GameObject DoorBack;
	public GameObject Lioness;
	public GameObject LionessBase;
	public GameObject ARPallet;
	public GameObject LionessGUI;
	public GameObject PinchButton;
	public GameObject RotateButton;
	public GameObject OkButton;
	public GameObject DarkScreen;
	public GameObject ARTrigger;
	
	void Start(){
	DoorLeft.SetActive(false);
	DoorTop.SetActive(false);
	DoorRight.SetActive(false);
	DoorFront.SetActive(false);
	DoorBack.SetActive(false);
	Lioness.SetActive(false);
	LionessBase.SetActive(false);
	ARTrigger.SetActive(true);
	// LionessGUI is hidden here and is not shown again by this component.
	LionessGUI.SetActive(false);
	PinchButton.SetActive(false);
	RotateButton.SetActive(false);
	OkButton.SetActive(false);
	DarkScreen.SetActive(false);
}
	void OnEnable()
	{
		// Subscribe an event 
		EasyTouch.On_SimpleTap += On_SimpleTap;
	}
	
	void OnDisable()
	{
		UnsubscribeEvent();
	}

	void OnDestroy()
	{
		UnsubscribeEvent();
	}
	
	void UnsubscribeEvent()
	{
		// Unsuscribe other event when enabling or disabling the object
		EasyTouch.On_SimpleTap -= On_SimpleTap;
	}
	
	void On_SimpleTap(Gesture gesture)
	{
		if ( gesture.pickObject == gameObject)
		{
			// Disabling the pallet collider takes it out of later touch picks while the sequence
			// plays.
			ARPallet.GetComponent<BoxCollider>().enabled = false;
			audio.Play();
			DoorLeft.SetActive(true);
			StartCoroutine(EnableTopWall(1.0f));
			StartCoroutine(EnableRightWall(2.0f));
			StartCoroutine(EnableFrontWall(3.0f));
			StartCoroutine(EnableBackWall(4.0f));
			// Every timer counts from this tap: walls appear from 0 to 4 s, the lioness at 6.9 s,
			// and idle plus controls at 8.6 s, which is 1.7 s after she appears.
			StartCoroutine(EnableLioness(6.9f));
			StartCoroutine(EnableLionessIdle(8.6f));
		}
	}
	
	IEnumerator EnableTopWall(float waitTime)
	{
		yield return new WaitForSeconds(waitTime);
		DoorTop.SetActive(true);
	}
	
	IEnumerator EnableRightWall(float waitTime)
	{
		yield return new WaitForSeconds(waitTime);
		DoorRight.SetActive(true);
	}
	
	IEnumerator EnableFrontWall(float waitTime)
	{
		yield return new WaitForSeconds(waitTime);
		DoorFront.SetActive(true);
	}
	
	IEnumerator EnableBackWall(float waitTime)
	{
		yield return new WaitForSeconds(waitTime);
		DoorBack.SetActive(true);
		// ARTrigger is hidden together with the last wall.
		ARTrigger.SetActive(false);
	}
	
	IEnumerator EnableLioness(float waitTime)
	{
		yield return new WaitForSeconds(waitTime);
		Lioness.SetActive(true);
		LionessBase.SetActive(true);
	}
	
	IEnumerator EnableLionessIdle(float waitTime)
	{
		yield return new WaitForSeconds(waitTime);
		Lioness.animation.Play("Lioness_Idle");
		PinchButton.SetActive(true);
		RotateButton.SetActive(true);
		OkButton.SetActive(true);
		DarkScreen.SetActive(true);
	}
	
}
