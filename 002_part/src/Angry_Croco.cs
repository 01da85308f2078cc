/*
 * Starting a touch plays the crocodile's angry animation and this object's audio, then switches to
 * idle after 2 seconds; disableTouches skips the base Update.
 */
using UnityEngine;
using System.Collections;

public class Angry_Croco : TouchLogicV2 {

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
		Croco.animation.Play("Angry_Croco");
		audio.Play ();

		yield return new WaitForSeconds(2);

		Croco.animation.Play("Idle_Croco");
	}
}
