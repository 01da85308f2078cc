/*
 * Starting a touch plays the bear's angry animation and this object's audio, then switches to idle
 * after 2.167 seconds; disableTouches skips the base Update.
 */
using UnityEngine;
using System.Collections;

public class Angry_Bear : TouchLogicV2 {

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
		Bear.animation.Play("Angry_Bear");
		audio.Play ();

		yield return new WaitForSeconds(2.167f);

		Bear.animation.Play("Idle_Bear");
	}
}
