/*
 * Plays the lioness attack clip when a touch begins over this object's GUITexture, then switches
 * back to idle 3.5 s later through a coroutine.
 */
using UnityEngine;
using System.Collections;

public class Attack_Lioness : MonoBehaviour
{
	
	public GameObject Lioness;
 
 	void Update () 
	{
 	   if (Input.touches.Length <= 0) 
		{
        	//No Input.
    	}
		else
		{
			// A second finger landing on the button in the same frame starts a second idle timer.
			for (int i = 0; i < Input.touchCount; ++i) 
			{
				if (guiTexture.HitTest( Input.GetTouch(i).position ))
				{
					if (Input.GetTouch(i).phase == TouchPhase.Began) 
					{
						Lioness.animation.Play("Lioness_Attack");
						StartCoroutine(EnableLionessIdle(3.5f));
					}
				}
			}        
		}
	}
	
	IEnumerator EnableLionessIdle(float waitTime)
	{
		yield return new WaitForSeconds(waitTime);
		Lioness.animation.Play("Lioness_Idle");
	}
}
