using UnityEngine;
using System.Collections;

/// <summary>
/// Builds the crate. On a touch that begins on this texture, the left wall appears at once and the
/// others follow at 1 s steps.
/// </summary>
public class Lioness_Activator : MonoBehaviour {
	
	public GameObject DoorLeft;
	public GameObject DoorTop;
	public GameObject DoorRight;
	public GameObject DoorFront;
	public GameObject DoorBack;
	
	public GameObject Lioness;
	public GameObject LionessBase;
	public GameObject LionessGUI;
	
	public GameObject ARTrigger;
	
	/// <summary>
	/// Everything starts hidden so that only the touch reveals the crate and the model.
	/// </summary>
	void Start () {
		
		// Disable walls and Lioness
		DoorLeft.SetActive(false);
		
		DoorTop.SetActive(false);
		DoorRight.SetActive(false);
		DoorFront.SetActive(false);
		DoorBack.SetActive(false);
		
		Lioness.SetActive(false);
		LionessBase.SetActive(false);
		LionessGUI.SetActive(false);
		
	}
	
	
	void Update () {
		
		// Detect if at least 1 touch is detected. 
		if (Input.touches.Length <= 0){
        } else {		
		    // This for-loop reads each touch and respectively
		    // executes the proper code based on the touch
			for (int i = 0; i < Input.touchCount; ++i) 	{
		
				// HitTest the area where the touch has occurred
				if (guiTexture.HitTest(Input.GetTouch(i).position)) 
				{			
					// Detect when the touch has been pressed down
					if (Input.GetTouch(i).phase == TouchPhase.Began)
					{
						audio.Play();
						DoorLeft.SetActive(true);
                        // Delays all count from the same touch and are not chained: top 1 s, right
                        // 2 s, front 3 s, back 4 s, model 5.9 s. The model therefore appears 1.9 s
                        // after the last wall. A second touch starts a new set of timers.
                        StartCoroutine(EnableTopWall(1.0f));
                        StartCoroutine(EnableRightWall(2.0f));
                        StartCoroutine(EnableFrontWall(3.0f));
                        StartCoroutine(EnableBackWall(4.0f));
						StartCoroutine(EnableLioness(5.9f));
					}
				}
			}
		}
	}
	
	IEnumerator EnableTopWall(float waitTime)
	{
		
		// Wait for the specified amount of time
		yield return new WaitForSeconds(waitTime);

		DoorTop.SetActive(true);

		
	}	
	
	IEnumerator EnableRightWall(float waitTime)
	{
		
		// Wait for the specified amount of time
		yield return new WaitForSeconds(waitTime);

		DoorRight.SetActive(true);

		
	}
	
	IEnumerator EnableFrontWall(float waitTime)
	{
		
		// Wait for the specified amount of time
		yield return new WaitForSeconds(waitTime);

		DoorFront.SetActive(true);

		
	}	
	
	IEnumerator EnableBackWall(float waitTime)
	{
		
		// Wait for the specified amount of time
		yield return new WaitForSeconds(waitTime);

		DoorBack.SetActive(true);
		
		// The trigger is turned off together with the back wall, 4 s after the touch.
		ARTrigger.SetActive(false);

		
	}	

	
	IEnumerator EnableLioness(float waitTime)
	{
		
		// Wait for the specified amount of time
		yield return new WaitForSeconds(waitTime);

		Lioness.SetActive(true);
		LionessBase.SetActive(true);

		
	}		
}
