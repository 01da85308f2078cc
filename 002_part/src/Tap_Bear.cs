/*
 * A tap that picks this object plays the bear's angry animation and this object's sound, then
 * returns the bear to idle 2.167 seconds later.
 */
using UnityEngine;
using System.Collections;

public class Tap_Bear : MonoBehaviour {
	#region PUBLIC_METHODS
	public GameObject Bear;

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
			Bear.animation.Play ("Angry_Bear");
			audio.Play();
			StartCoroutine(EnableLionessIdle(2.167f));
		}
	}
	
	IEnumerator EnableLionessIdle(float waitTime) {
		yield return new WaitForSeconds(waitTime);
		Bear.animation.Play ("Idle_Bear");
	}
	#endregion // EVENT_HANDLERS
}
