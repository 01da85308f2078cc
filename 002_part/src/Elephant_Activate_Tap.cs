/*
 * Stages the elephant reveal. At start, everything except the AR trigger is hidden. A tap on this
 * object turns off the pallet collider, plays a sound and starts delayed coroutines that show the
 * walls one by one, then the base. The elephant then grows, plays its cool clip and goes idle
 * before the pinch, rotate, OK and dark-screen objects appear.
 */
using UnityEngine;
using System.Collections;

public class Elephant_Activate_Tap : MonoBehaviour {

public GameObject DoorLeft, DoorTop, DoorRight, DoorFront, DoorBack, Elephant, ElephantBase, ARPallet, ElephantGUI, PinchButton, RotateButton, OkButton, DarkScreen, ARTrigger;



	// Use this for initialization
	void Start () {
		DoorLeft.SetActive(false);
		DoorTop.SetActive(false);
		DoorRight.SetActive(false);
		DoorFront.SetActive(false);
		DoorBack.SetActive(false);
		Elephant.SetActive(false);
		ElephantBase.SetActive(false);
		ARTrigger.SetActive(true);
		ElephantGUI.SetActive(false);
		PinchButton.SetActive(false);
		RotateButton.SetActive(false);
		OkButton.SetActive(false);
		DarkScreen.SetActive(false);
	}
	
	// Register all events
	void OnEnable()
	{
		// Each subscription is paired with removal in OnDisable and OnDestroy, so a disabled
		// object stops receiving taps.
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
		EasyTouch.On_SimpleTap -= On_SimpleTap;

	}
	


	// Simple tap
	void On_SimpleTap( Gesture gesture){
		
		// The event fires for every tap, so only taps that pick this object start the sequence.
		if( gesture.pickObject == gameObject){

			ARPallet.GetComponent<BoxCollider>().enabled = false;
			audio.Play();		
			DoorLeft.SetActive(true);
     		StartCoroutine(EnableTopWall(1f));
			StartCoroutine(EnableRightWall(2f));
			StartCoroutine(EnableFrontWall(3f));
			StartCoroutine(EnableBackWall(4f));
			// All delays count from the tap: left wall at 0 s, then top at 1 s, right at 2 s,
			// front at 3 s, back at 4 s and base at 5.9 s.
			StartCoroutine(EnableElephant(5.90f));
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
	ARTrigger.SetActive(false);
}

	 IEnumerator EnableElephant(float waitTime)
{
  	yield return new WaitForSeconds(waitTime);
	ElephantBase.SetActive(true);
     StartCoroutine(GrowElephant());
}



	   IEnumerator GrowElephant()
    {
		Elephant.SetActive(true);
		Elephant.animation.Play("Scale_Elephant");
        // Measured from the tap: the grow clip runs from 5.9 s, the cool clip starts at 9.4 s, and
        // idle plus the controls come at 14.9 s.
        yield return new WaitForSeconds(3.500f);
		Elephant.animation.Play("Cool_Elephant");
		yield return new WaitForSeconds(5.500f);
		Elephant.animation.Play("Idle_Elephant");
		PinchButton.SetActive(true);
		RotateButton.SetActive(true);
		OkButton.SetActive(true);
		DarkScreen.SetActive(true);
	}

}
