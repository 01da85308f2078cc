/*
 * Starting a touch plays the elephant's attack animation and this object's audio, then switches to
 * idle after 2 seconds; disableTouches skips the base Update entirely.
 */
using UnityEngine;
using System.Collections;

public class Attack_Elephant : TouchLogicV2 {

	public bool disableTouches;
	public GameObject Elephant;

	// Update is called once per frame
	public override void Update () {
		if(!disableTouches)
			base.Update();
	}
	
	public override void OnTouchBegan() {
		StartCoroutine(Example());
	}
	
	IEnumerator Example() {
		Elephant.animation.Play("Attack_Elephant");
		audio.Play ();

		yield return new WaitForSeconds(2f);

		Elephant.animation.Play("Idle_Elephant");
	}
}
