using UnityEngine;
using System.Collections;

/// <summary>
/// Screenshot button. A touch that begins on this texture hides the seven menu textures, saves a
/// screenshot, plays the shutter sound and shows the menu again 0.1 s later. PauseForScreenshot is
/// started first because its disabling runs at once, before its first yield. The buttons are
/// therefore already hidden when the save coroutine starts.
/// </summary>
public class Lioness_Camera : MonoBehaviour {
	
	public GameObject Camera_L;
	public GameObject Angry_L;
	public GameObject Cool_L;
	public GameObject AboutME_L;
	public GameObject SpellMe_L;
	public GameObject Attack_L;
	public GameObject ZooMode_L;
	
	
	
	// Update is called once per frame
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
						// Disable the menu textures and wait 0.1 second
						StartCoroutine(PauseForScreenshot(0.1f));
						
						// Take a mini screenshot of the app window
						// and save it to your phone
						StartCoroutine(ScreenshotManager.Save("Animals4D", "MyWildAnimals", true));
						
						// Play the screenshot audio clip
						audio.Play();

						// Re-enable the GUI Textures after the delay has finished
						StartCoroutine(EnableMenu(0.1f));
					}
				}
			}
		}
	}
	
	
	
	
	IEnumerator PauseForScreenshot(float waitTime)
	{
	
		// Disable the GUI Texture
		Camera_L.GetComponent<GUITexture>().enabled = false;
		Angry_L.GetComponent<GUITexture>().enabled = false;
		Cool_L.GetComponent<GUITexture>().enabled = false;
		AboutME_L.GetComponent<GUITexture>().enabled = false;
		SpellMe_L.GetComponent<GUITexture>().enabled = false;
		Attack_L.GetComponent<GUITexture>().enabled = false;
		ZooMode_L.GetComponent<GUITexture>().enabled = false;
		
		// Wait for the specified amount of time
		yield return new WaitForSeconds(waitTime);
		
	}	
	
	/// <summary>
	/// Waits the same 0.1 s as the pause, so the textures come back after the capture. Every field
	/// hidden in PauseForScreenshot must be re-enabled here too.
	/// </summary>
	IEnumerator EnableMenu(float waitTime)
	{
	
		// Wait for the specified amount of time
		yield return new WaitForSeconds(waitTime);	
		
		// Enable the GUI Texture
		Camera_L.GetComponent<GUITexture>().enabled = true;
		Angry_L.GetComponent<GUITexture>().enabled = true;
		Cool_L.GetComponent<GUITexture>().enabled = true;
		AboutME_L.GetComponent<GUITexture>().enabled = true;		
		SpellMe_L.GetComponent<GUITexture>().enabled = true;
		Attack_L.GetComponent<GUITexture>().enabled = true;
		ZooMode_L.GetComponent<GUITexture>().enabled = true;
	}	
	
	
}
