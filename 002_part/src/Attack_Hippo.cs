using UnityEngine;
using System.Collections;

/// <summary>
/// Hippo attack button. Each tap plays the attack clip and returns to idle two seconds later.
/// </summary>
public class Attack_Hippo : TouchLogicV2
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
		// Each tap starts its own coroutine, so overlapping taps each switch back to idle on their
		// own schedule.
		StartCoroutine(Example());
	}
	
	IEnumerator Example() {
        Hippo.animation.Play("Attack_Hippo");
		audio.Play();
        yield return new WaitForSeconds(2);
		Hippo.animation.Play("Idle_Hippo");
    }
	
}
