/*
 * Drives the hippo reveal. Start hides the walls, hippo and controls and leaves only ARTrigger
 * showing, and a tap on this object then builds the enclosure wall by wall before growing the
 * hippo. Taps arrive through the EasyTouch simple-tap event, which is subscribed only while the
 * component is enabled. All timers start in the same frame, so each delay is measured from the
 * tap.
 */
using UnityEngine;
using System.Collections;

public class Hippo_Activate_Tap : MonoBehaviour
{
	
	public GameObject DoorLeft;
	public GameObject DoorTop;
	public GameObject DoorRight;
	public GameObject DoorFront;
	public GameObject DoorBack;
	public GameObject Hippo;
	public GameObject HippoBase;
	public GameObject ARPallet;
	public GameObject HippoGUI;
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
	Hippo.SetActive(false);
	HippoBase.SetActive(false);
	ARTrigger.SetActive(true);
	HippoGUI.SetActive(false);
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
	
	/// <summary>
	/// Called from both OnDisable and OnDestroy; removing a handler that is not subscribed does
	/// nothing, so the second call has no effect.
	/// </summary>
	void UnsubscribeEvent()
	{
		// Unsuscribe other event when enabling or disabling the object
		EasyTouch.On_SimpleTap -= On_SimpleTap;
	}
	
	void On_SimpleTap(Gesture gesture)
	{
		if ( gesture.pickObject == gameObject)
		{
			// Disabling the pallet's collider takes it out of later touch picks while the sequence
			// plays.
			ARPallet.GetComponent<BoxCollider>().enabled = false;
			audio.Play();
			DoorLeft.SetActive(true);
			StartCoroutine(EnableTopWall(1.0f));
			StartCoroutine(EnableRightWall(2.0f));
			StartCoroutine(EnableFrontWall(3.0f));
			StartCoroutine(EnableBackWall(4.0f));
			StartCoroutine(EnableHippo(5.9f));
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
		// The trigger is hidden when the last wall appears, 4 s after the tap.
		ARTrigger.SetActive(false);
	}
	
	IEnumerator EnableHippo(float waitTime)
	{
		yield return new WaitForSeconds(waitTime);
		HippoBase.SetActive(true);
		StartCoroutine(GrowHippo());
	}
	
	IEnumerator GrowHippo()
	{
		Hippo.SetActive(true);
		Hippo.animation.Play("Scale_Hippo");
		yield return new WaitForSeconds(2.5f);
		Hippo.animation.Play("Angry_Hippo");
		// The controls appear 5.9 + 2.5 + 4.833 = 13.233 s after the tap, once the angry clip's
		// wait ends.
		yield return new WaitForSeconds(4.833f);
		Hippo.animation.Play("Idle_Hippo");
		PinchButton.SetActive(true);
		RotateButton.SetActive(true);
		OkButton.SetActive(true);
		DarkScreen.SetActive(true);
	}
}
