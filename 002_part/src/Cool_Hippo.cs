using UnityEngine;
using System.Collections;

/// <summary>
/// Hippo pose button. It plays the cool clip, then idle after 1.6 s.
/// </summary>
public class Cool_Hippo : TouchLogicV2
{	
	public GameObject Hippo;
	
	public bool disableTouches;
	
	public override void Update ()
	{
		// When set, the base touch handling is skipped, so this button ignores taps.
		if (!disableTouches)
		{
			base.Update();	
		}	
	}
	
	// Override this method to handle what will happen when the collider is tapped.
	public override void OnTouchBegan ()
	{
		StartCoroutine(Example());
	}
	
	IEnumerator Example() {
        Hippo.animation.Play("Cool_Hippo");
		audio.Play();
        yield return new WaitForSeconds(1.6f);
		Hippo.animation.Play("Idle_Hippo");
    }
	
}
