using UnityEngine;
using System.Collections;

/// <summary>
/// Lioness attack button. It plays the attack, then idle after 2.4 s.
/// </summary>
public class Attack_Lioness_New : TouchLogicV2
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
        Lioness.animation.Play("Lioness_Attack");
		audio.Play();
        yield return new WaitForSeconds(2.4f);
		Lioness.animation.Play("Lioness_Idle");
    }
	
}
