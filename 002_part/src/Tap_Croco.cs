/*
 * A tap that picks this object plays the crocodile's attack animation and this object's sound,
 * then returns it to idle 1.667 seconds later.
 */
using UnityEngine;
using System.Collections;

public class Tap_Croco : MonoBehaviour {
	#region PUBLIC_METHODS
	public GameObject Croco;

	void Start ()
	{	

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
		// The tap event is global, so only taps picking this object react. Each such tap starts
		// its own delayed return to idle.
		if(gesture.pickObject == gameObject)
		{
			Croco.animation.Play ("Attack_Croco");
			audio.Play();
			StartCoroutine(EnableLionessIdle(1.667f));
		}
	}
	
	IEnumerator EnableLionessIdle(float waitTime) {
		yield return new WaitForSeconds(waitTime);
		Croco.animation.Play ("Idle_Croco");
	}
	#endregion // EVENT_HANDLERS
}
