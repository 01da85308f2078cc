/*
 * Plays the hippo's angry clip and sound when an EasyTouch simple tap picks this object, then
 * returns it to idle.
 */
using UnityEngine;
using System.Collections;

public class Tap_Hippo : MonoBehaviour {
	
	public GameObject Hippo;
	
	void Start () {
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
			Hippo.animation.Play("Angry_Hippo");
			audio.Play();
			// 4.833 s is the same angry wait that GrowHippo uses in Hippo_Activate_Tap.
			StartCoroutine(EnableLionessIdle(4.833f));
		}
	}
	
	IEnumerator EnableLionessIdle(float waitTime)
	{
		yield return new WaitForSeconds(waitTime);
		Hippo.animation.Play("Idle_Hippo");
	}
}
