/*
 * Starting a touch plays the crocodile's attack animation and this object's audio, then switches
 * to idle after 1.667 seconds; disableTouches skips the base Update entirely.
 */
using UnityEngine;
using System.Collections;

public class Attack_Croco : TouchLogicV2 {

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
		Croco.animation.Play("Attack_Croco");
		audio.Play ();

		yield return new WaitForSeconds(1.667f);

		Croco.animation.Play("Idle_Croco");
	}
}
