/*
 * Works like the rhino camera button, but for the wolf menu. Each frame it hit-tests every touch
 * against this object's GUITexture. On a touch that begins there, it hides the seven wolf menu
 * textures, starts ScreenshotManager.Save with the given arguments and plays this object's audio.
 * It then re-enables the textures 0.1 seconds later. The hiding coroutine acts before its only
 * yield, so the menu is hidden at once.
 */
using System.Collections;
using UnityEngine;

public class Camera_Wolf : MonoBehaviour {
	
	public GameObject Camera_W;
	public GameObject Angry_W;
	public GameObject Cool_W;
	public GameObject AboutME_W;
	public GameObject SpellMe_W;
	public GameObject Attack_W;
	public GameObject ZooMode_W;
	
	private void Update () {
        // With no touches this frame there is nothing to hit-test, so it returns early.
        if (Input.touches.Length <= 0) {
			return;
		}

		for (var i = 0; i < Input.touchCount; i++) {
			if (guiTexture.HitTest(Input.GetTouch(i).position)) {
				if (Input.GetTouch(i).phase == TouchPhase.Began) {
                    StartCoroutine(PauseForScreenshot(0.1f));
                    // Started after the hide coroutine, so the menu textures are already disabled
                    // when the save begins.
                    StartCoroutine(ScreenshotManager.Save("Animals4D", "MyWildAnimals", true));
					audio.Play();
					// Menu returns 0.1 seconds later. Every touch that begins on the button in the
					// same frame repeats the whole sequence.
					StartCoroutine(EnableMenu(0.1f));
				} 
			}
		}
	}
	
	private IEnumerator PauseForScreenshot(float waitTime){
		Camera_W.GetComponent<GUITexture> ().enabled = false;
		Angry_W.GetComponent<GUITexture> ().enabled = false;
		Cool_W.GetComponent<GUITexture> ().enabled = false;
		AboutME_W.GetComponent<GUITexture> ().enabled = false;
		SpellMe_W.GetComponent<GUITexture> ().enabled = false;
		Attack_W.GetComponent<GUITexture> ().enabled = false;
		ZooMode_W.GetComponent<GUITexture> ().enabled = false;
		yield return new WaitForSeconds (waitTime);
	}
	
	private IEnumerator EnableMenu(float waitTime){
		yield return new WaitForSeconds (waitTime);
		Camera_W.GetComponent<GUITexture> ().enabled = true;
		Angry_W.GetComponent<GUITexture> ().enabled = true;
		Cool_W.GetComponent<GUITexture> ().enabled = true;
		AboutME_W.GetComponent<GUITexture> ().enabled = true;
		SpellMe_W.GetComponent<GUITexture> ().enabled = true;
		Attack_W.GetComponent<GUITexture> ().enabled = true;
		ZooMode_W.GetComponent<GUITexture> ().enabled = true;
	}
}
