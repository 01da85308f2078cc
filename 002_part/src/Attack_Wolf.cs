/*
 * Plays the wolf's attack animation and this object's audio whenever OnTouchBegan is called, then
 * switches the wolf back to idle after 1.6 seconds.
 */
using System.Collections;
using UnityEngine;

public class Attack_Wolf : TouchLogicV2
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
		Wolf.animation.Play ("Attack_Wolf");
		audio.Play ();
		yield return new WaitForSeconds (1.6f);
		Wolf.animation.Play ("Idle_Wolf");
	}
}
