/*
 * Plays a roar on the lioness when a touch begins over this object's GUITexture, then returns her
 * to idle after a fixed delay.
 */
using UnityEngine;
using System.Collections;

public class Angry_Lioness : MonoBehaviour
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
			for (int i = 0; i < Input.touchCount; ++i) 
			{
				// Every active touch is tested, not only the first one.
				if (guiTexture.HitTest( Input.GetTouch(i).position ))
				{
					if (Input.GetTouch(i).phase == TouchPhase.Began) 
					{
						Lioness.animation.Play("Lioness_roar");
						StartCoroutine(EnableLionessIdle(1.7f));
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
