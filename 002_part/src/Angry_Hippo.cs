/*
 * When touched, plays the hippo's angry clip and this object's sound, then switches the hippo back
 * to its idle clip after a fixed delay.
 */
using UnityEngine;
using System.Collections;

public class Angry_Hippo : TouchLogicV2 
{
	
	public bool disableTouches;
	public GameObject Hippo;
	


	
	public override void Update()
	{
		// While disableTouches is true, the base Update is skipped entirely.
		if (!disableTouches) {
			base.Update();		
		}
	}
	
	public override void OnTouchBegan()
    {
        StartCoroutine(Example());
    }

    IEnumerator Example()
    {
		Hippo.animation.Play("Angry_Hippo");
        audio.Play(); 
		yield return new WaitForSeconds(4.833f);
		Hippo.animation.Play("Idle_Hippo");
	
	}

}
