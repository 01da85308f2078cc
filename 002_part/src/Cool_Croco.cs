/*
 * Starting a touch plays the crocodile's cool animation and this object's audio, then returns it
 * to idle after 4 seconds; disableTouches skips the base Update.
 */
using UnityEngine;
using System.Collections;

public class Cool_Croco : TouchLogicV2 {
	
	public bool disableTouches;
	public GameObject Croco;
	
	// Update is called once per frame
	public override void Update () {
		if(!disableTouches)
			base.Update();
	}
	
	public override void OnTouchBegan() {
		StartCoroutine(Example());
	}
	
	IEnumerator Example() {
		Croco.animation.Play("Cool_Croco");
		audio.Play ();
		
		yield return new WaitForSeconds(4);
		
		Croco.animation.Play("Idle_Croco");
	}
}
