/*
 * When an EasyTouch simple tap picks this object, plays the rhino's attack animation and this
 * object's audio. The rhino returns to idle after 1.833 seconds.
 */
using System.Collections;
using UnityEngine;

public class Tap_Rhino : MonoBehaviour
{
	public GameObject Rhino;

    void Start()
    {
        
    }

	void OnEnable()
	{
		// The subscription is removed in both OnDisable and OnDestroy, so a disabled object stops
		// reacting to taps.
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

	void On_SimpleTap (Gesture gesture)
	{
		if (gesture.pickObject == gameObject) {
			Rhino.animation.Play ("Attack_Rhino");
			audio.Play ();
			// Each tap starts its own delay, so an earlier tap can switch to idle during a later
			// attack.
			StartCoroutine (EnableLionessIdle (1.833f));
			}
	}
	
	private IEnumerator EnableLionessIdle(float waitTime){
		yield return new WaitForSeconds (waitTime);
		Rhino.animation.Play ("Idle_Rhino");
	}
}
