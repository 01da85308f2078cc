/*
 * Starting a touch plays the bear's attack animation and this object's audio, then switches to
 * idle after 2 seconds; disableTouches skips the base Update.
 */
using UnityEngine;
using System.Collections;

public class Attack_Bear : TouchLogicV2 {

	public bool disableTouches;
	public GameObject Bear;

	// Update is called once per frame
	public override void Update () {
		if(!disableTouches)
			base.Update();
	}
	
	public override void OnTouchBegan() {
		StartCoroutine(Example());
	}
	
	IEnumerator Example() {
		Bear.animation.Play("Attack_Bear");
		audio.Play ();

		yield return new WaitForSeconds(2);

		Bear.animation.Play("Idle_Bear");
	}
}
