/*
 * Plays the Lioness roar animation and this object's audio when a simple tap picks this
 * GameObject, then switches back to the idle animation after 1.7 seconds.
 */
using UnityEngine;
using System.Collections;

public class Tap_Lion : MonoBehaviour {
	
	public GameObject Lioness;
	
	void Start () 
	{

	}
	void OnEnable(){
		EasyTouch.On_SimpleTap += On_SimpleTap;
	}
	
    void OnDisable(){
		UnsubscribeEvent();
	}
	
	void OnDestroy(){
		UnsubscribeEvent();
	}
	/// <summary>
	/// Removing a handler that was never added does nothing for C# events, so both OnDisable and
	/// OnDestroy can call this.
	/// </summary>
	void UnsubscribeEvent(){
		EasyTouch.On_SimpleTap -= On_SimpleTap;
	}	
	
	
	
	void On_SimpleTap(Gesture gesture)
	{

		if(gesture.pickObject == gameObject)
		{
			Lioness.animation.Play("Lioness_roar");
			audio.Play();
			
			StartCoroutine(EnableLionessIdle(1.7f));
		}
		
	}
	
	
	IEnumerator EnableLionessIdle(float waitTime)
	{
		// Wait for the specified amount of time
		yield return new WaitForSeconds(waitTime);
		
		Lioness.animation.Play("Lioness_Idle");
		
	}
	
}
