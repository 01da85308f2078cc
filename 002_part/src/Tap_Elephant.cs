/*
 * On a simple EasyTouch tap on this object, plays the elephant's attack clip and a sound, then
 * returns the elephant to idle two seconds later.
 */
using UnityEngine;
using System.Collections;

public class Tap_Elephant : MonoBehaviour {
	
	public GameObject Elephant;
	
	void Start () {
	}
	
	// Register all events
	void OnEnable()
	{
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
		
		// The tap handler runs for every tap, and only a pick of this object acts. Each such tap
		// queues its own idle switch two seconds later.
		if( gesture.pickObject == gameObject){
			
			Elephant.animation.Play("Attack_Elephant");
			audio.Play();		
      		StartCoroutine(EnableLionessIdle(2f));
			
		}
	}
	
	IEnumerator EnableLionessIdle(float waitTime)
	{
		yield return new WaitForSeconds(waitTime);
		Elephant.animation.Play("Idle_Elephant");
	}
	
}
