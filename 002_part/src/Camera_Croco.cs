/*
 * Takes a screenshot when a touch begins on this object's GUI texture. The seven crocodile menu
 * textures are hidden, ScreenshotManager.Save starts with fixed album and file names, a sound
 * plays, and the menu returns 0.1 seconds later. Every touch in the Began phase that hits the
 * texture repeats this, so simultaneous hits start separate saves.
 */
using UnityEngine;
using System.Collections;

public class Camera_Croco : MonoBehaviour {

	public GameObject Camera_C;
	public GameObject Angry_C;
	public GameObject Cool_C;
	public GameObject AboutME_C;
	public GameObject SpellMe_C;
	public GameObject Attack_C;
	public GameObject ZooMode_C;
	// Update is called once per frame
	void Update () {

		if (Input.touches.Length <= 0) {
			//No Input.
		} else {
			for(int i = 0; i < Input.touchCount; i++){
				if(guiTexture.HitTest(Input.GetTouch(i).position )){
					
					if (Input.GetTouch(i).phase == TouchPhase.Began){
						// StartCoroutine runs PauseForScreenshot up to its first yield at once, so
						// the buttons are already hidden when the save coroutine starts on the
						// next line.
						StartCoroutine(PauseForScreenshot(0.1f));
						StartCoroutine(ScreenshotManager.Save("Animals4D", "MyWildAnimals", true));
						
						audio.Play();
						
						// Restores all seven textures 0.1 seconds after the touch, regardless of
						// when the save coroutine finishes.
						StartCoroutine(EnableMenu(0.1f));
					}			
				}
			}
		}
	}
	
	IEnumerator PauseForScreenshot(float waitTime)
	{
		Camera_C.GetComponent<GUITexture>().enabled = false;
		Angry_C.GetComponent<GUITexture>().enabled = false;
		Cool_C.GetComponent<GUITexture>().enabled = false;
		AboutME_C.GetComponent<GUITexture>().enabled = false;
		SpellMe_C.GetComponent<GUITexture>().enabled = false;
		Attack_C.GetComponent<GUITexture>().enabled = false;
		ZooMode_C.GetComponent<GUITexture>().enabled = false;
		
		yield return new WaitForSeconds(waitTime);
	}
	
	IEnumerator EnableMenu(float waitTime) {
		yield return new WaitForSeconds(waitTime);
		Camera_C.GetComponent<GUITexture>().enabled = true;
		Angry_C.GetComponent<GUITexture>().enabled = true;
		Cool_C.GetComponent<GUITexture>().enabled = true;
		AboutME_C.GetComponent<GUITexture>().enabled = true;
		SpellMe_C.GetComponent<GUITexture>().enabled = true;
		Attack_C.GetComponent<GUITexture>().enabled = true;
		ZooMode_C.GetComponent<GUITexture>().enabled = true;
	}
}
