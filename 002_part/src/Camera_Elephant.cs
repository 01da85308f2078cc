/*
 * Watches for a new touch landing on this object's GUI texture. On one, it hides seven menu
 * textures, starts a ScreenshotManager save coroutine, plays a sound and schedules the menu to
 * return. The hide and the re-show are separate coroutines started in the same frame, so the menu
 * returns 0.10 s after the tap without waiting on the save coroutine.
 */
using UnityEngine;
using System.Collections;

public class Camera_Elephant : MonoBehaviour
{

public GameObject Camera_E, Angry_E, Cool_E, AboutME_E, SpellMe_E, Attack_E, ZooMode_E;
    void Update() {
        if (Input.touches.Length <= 0) {
            return;
        }
        else
        {
            // Every touch is tested, so two touches beginning on the button in the same frame
            // start the whole sequence twice.
            for (int i = 0; i < Input.touchCount; i++)
            {
                if (guiTexture.HitTest((Vector3)Input.GetTouch(i).position))
                {

                    if (Input.GetTouch(i).phase == TouchPhase.Began)
                    {

                        StartCoroutine(PauseForScreenshot(0.10f));
                        StartCoroutine(ScreenshotManager.Save("Animals4D", "MyWildAnimals", true));
                        audio.Play();
                        StartCoroutine(EnableMenu(0.10f));

                    }
                }
            }
        }
    }

     IEnumerator PauseForScreenshot(float waitTime)
    {
        // Disables each menu texture at once, in the same frame as the tap.
        Camera_E.GetComponent<GUITexture>().enabled = false;
        Angry_E.GetComponent<GUITexture>().enabled = false;
        Cool_E.GetComponent<GUITexture>().enabled = false;
        AboutME_E.GetComponent<GUITexture>().enabled = false;
        SpellMe_E.GetComponent<GUITexture>().enabled = false;
        Attack_E.GetComponent<GUITexture>().enabled = false;
        ZooMode_E.GetComponent<GUITexture>().enabled = false;

        yield return new WaitForSeconds(waitTime);

    }

     /// <summary>
     /// Turns the same seven textures back on after waitTime. Each field must carry a GUITexture,
     /// or GetComponent returns null and the assignment throws.
     /// </summary>
     IEnumerator EnableMenu(float waitTime)
    {

        yield return new WaitForSeconds(waitTime);

        Camera_E.GetComponent<GUITexture>().enabled = true;
        Angry_E.GetComponent<GUITexture>().enabled = true;
        Cool_E.GetComponent<GUITexture>().enabled = true;
        AboutME_E.GetComponent<GUITexture>().enabled = true;
        SpellMe_E.GetComponent<GUITexture>().enabled = true;
        Attack_E.GetComponent<GUITexture>().enabled = true;
        ZooMode_E.GetComponent<GUITexture>().enabled = true;
    }
}
