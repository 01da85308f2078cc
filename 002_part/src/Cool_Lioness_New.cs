using UnityEngine;
using System.Collections;

/// <summary>
/// Lioness pose button. It plays the cool clip, then idle after 1.9 s.
/// </summary>
public class Cool_Lioness_New : TouchLogicV2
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
        Lioness.animation.Play("Lioness_Cool");
		audio.Play();
        yield return new WaitForSeconds(1.9f);
		Lioness.animation.Play("Lioness_Idle");
    }
	
}
