/*
 * Takes a screenshot when a touch begins on this object's GUI texture. The seven menu textures are
 * hidden, ScreenshotManager.Save starts with fixed album and file names, a sound plays, and the
 * menu returns 0.1 seconds later. Every touch in the Began phase that hits the texture repeats
 * this, so two simultaneous hits start two saves.
 */
using UnityEngine;
using System.Collections;

public class Camera_Bear : MonoBehaviour {

	public GameObject Camera_B;
	public GameObject Angry_B;
	public GameObject Cool_B;
	public GameObject AboutME_B;
	public GameObject SpellMe_B;
	public GameObject Attack_B;
	public GameObject ZooMode_B;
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
		Camera_B.GetComponent<GUITexture>().enabled = false;
		Angry_B.GetComponent<GUITexture>().enabled = false;
		Cool_B.GetComponent<GUITexture>().enabled = false;
		AboutME_B.GetComponent<GUITexture>().enabled = false;
		SpellMe_B.GetComponent<GUITexture>().enabled = false;
		Attack_B.GetComponent<GUITexture>().enabled = false;
		ZooMode_B.GetComponent<GUITexture>().enabled = false;
		
		yield return new WaitForSeconds(waitTime);
	}
	
	IEnumerator EnableMenu(float waitTime) {
		yield return new WaitForSeconds(waitTime);
		Camera_B.GetComponent<GUITexture>().enabled = true;
		Angry_B.GetComponent<GUITexture>().enabled = true;
		Cool_B.GetComponent<GUITexture>().enabled = true;
		AboutME_B.GetComponent<GUITexture>().enabled = true;
		SpellMe_B.GetComponent<GUITexture>().enabled = true;
		Attack_B.GetComponent<GUITexture>().enabled = true;
		ZooMode_B.GetComponent<GUITexture>().enabled = true;
	}
}
