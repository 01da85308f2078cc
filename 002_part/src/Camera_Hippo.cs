/*
 * Takes a screenshot when a touch begins over this object's GUITexture, hiding the seven menu
 * buttons for the capture and showing them again 0.1 s later. PauseForScreenshot,
 * ScreenshotManager.Save and EnableMenu are started as separate coroutines in the same frame, so
 * both delays are counted from the tap.
 */
using UnityEngine;
using System.Collections;

public class Camera_Hippo : MonoBehaviour {
	
	void Update () {
		
 	    if (Input.touches.Length <= 0) 
		{
        	//No Input.
    	}
		else
		{
			for (int i = 0; i < Input.touchCount; ++i) 
			{
				if (guiTexture.HitTest( Input.GetTouch(i).position ))
				{
					if (Input.GetTouch(i).phase == TouchPhase.Began) 
					{
						// StartCoroutine runs PauseForScreenshot up to its first yield at once, so
						// the buttons are already hidden when Save starts; its own wait holds back
						// nothing else.
						StartCoroutine(PauseForScreenshot(0.1f));
						StartCoroutine(ScreenshotManager.Save("Animals4D", "MyWildAnimals", true));
						audio.Play();
						StartCoroutine(EnableMenu(0.1f));
					}
				}
			}
			           
		}
			
	}
	
	IEnumerator PauseForScreenshot(float waitTime)
	{
		Camera_Hi.GetComponent<GUITexture>().enabled = false;
		Angry_Hi.GetComponent<GUITexture>().enabled = false;
		Cool_Hi.GetComponent<GUITexture>().enabled = false;
		AboutME_Hi.GetComponent<GUITexture>().enabled = false;
		SpellMe_Hi.GetComponent<GUITexture>().enabled = false;
		Attack_Hi.GetComponent<GUITexture>().enabled = false;
		ZooMode_Hi.GetComponent<GUITexture>().enabled = false;
		yield return new WaitForSeconds(waitTime);
	}
	
	IEnumerator EnableMenu(float waitTime)
	{
		yield return new WaitForSeconds(waitTime);
		Camera_Hi.GetComponent<GUITexture>().enabled = true;
		Angry_Hi.GetComponent<GUITexture>().enabled = true;
		Cool_Hi.GetComponent<GUITexture>().enabled = true;
		AboutME_Hi.GetComponent<GUITexture>().enabled = true;
		SpellMe_Hi.GetComponent<GUITexture>().enabled = true;
		Attack_Hi.GetComponent<GUITexture>().enabled = true;
		ZooMode_Hi.GetComponent<GUITexture>().enabled = true;
	}
	
	/// <summary>
	/// Menu buttons whose GUITexture is switched off and on; each must carry a GUITexture for
	/// GetComponent to find.
	/// </summary>
	public GameObject Camera_Hi;
	public GameObject Angry_Hi;
	public GameObject Cool_Hi;
	public GameObject AboutME_Hi;
	public GameObject SpellMe_Hi;
	public GameObject Attack_Hi;
	public GameObject ZooMode_Hi;
}
