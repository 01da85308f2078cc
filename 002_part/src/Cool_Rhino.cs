/*
 * Plays the rhino's cool animation and this object's audio whenever OnTouchBegan is called, then
 * puts the rhino back to idle after 2 seconds.
 */
using System.Collections;
using UnityEngine;

public class Cool_Rhino : TouchLogicV2
{
	public bool disableTouches = false;
	
	public GameObject Rhino;
	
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
		Rhino.animation.Play ("Cool_Rhino");
		audio.Play ();
		yield return new WaitForSeconds (2.0f);
		Rhino.animation.Play ("Idle_Rhino");
	}
}
