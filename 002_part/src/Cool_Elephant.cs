/*
 * On touch begin, plays the elephant's Cool_Elephant clip and this object's sound, then returns it
 * to idle after 5.5 s, unless disableTouches is blocking the base Update.
 */
using UnityEngine;
using System.Collections;

public class Cool_Elephant : TouchLogicV2 
{
	
	public bool disableTouches;
	public GameObject Elephant;




	
	public override void Update()
	{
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
		Elephant.animation.Play("Cool_Elephant");
        audio.Play(); 
		yield return new WaitForSeconds(5.500f);
		Elephant.animation.Play("Idle_Elephant");
	}

}
