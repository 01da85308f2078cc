/*
 * Starting a touch plays the bear's cool animation, without sound, and returns it to idle after 4
 * seconds; disableTouches skips the base Update.
 */
using UnityEngine;
using System.Collections;

public class Cool_Bear : TouchLogicV2 {
	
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
		Bear.animation.Play("Cool_Bear");
		
		yield return new WaitForSeconds(4);
		
		Bear.animation.Play("Idle_Bear");
	}
}
