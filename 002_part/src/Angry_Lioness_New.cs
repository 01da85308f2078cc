using UnityEngine;
using System.Collections;

/// <summary>
/// Lioness roar button. It plays the roar, then idle after 1.65 s.
/// </summary>
public class Angry_Lioness_New : TouchLogicV2
{	
	public GameObject Lioness;
	
	public bool disableTouches;
	
	public override void Update ()
	{
		if (!disableTouches)
		{
			// Skipped while disableTouches is set, so taps are ignored.
			base.Update();	
		}	
	}
	
	// Override this method to handle what will happen when the collider is tapped.
	public override void OnTouchBegan ()
	{
		StartCoroutine(Example());
	}
	
	IEnumerator Example() {
        Lioness.animation.Play("Lioness_roar");
		audio.Play();
        yield return new WaitForSeconds(1.65f);
		Lioness.animation.Play("Lioness_Idle");
    }
	
}
