/*
 * Plays the wolf's angry animation and this object's audio whenever OnTouchBegan is called, then
 * returns the wolf to idle after 2.867 seconds.
 */
using System.Collections;
using UnityEngine;

public class Angry_Wolf : TouchLogicV2
{
	public bool disableTouches = false;
	
	public GameObject Wolf;
	
	public override void Update(){
		// Setting disableTouches skips the base class Update completely.
		if(!disableTouches)
		{
			base.Update();
		}
	}
	
	public override void OnTouchBegan()
	{
		StartCoroutine(Example());
		
	}
	
	IEnumerator Example() {
		Wolf.animation.Play ("Angry_Wolf");
		audio.Play ();
		yield return new WaitForSeconds (2.867f);
		Wolf.animation.Play ("Idle_Wolf");
	}
}
