using UnityEngine;

/// <summary>
/// Dismisses the pinch and rotate hints. A touch that begins on this texture deactivates both hint
/// buttons, the OK button and the dark overlay in one step.
/// </summary>
public class Ok_GUI : MonoBehaviour {
	
	public GameObject PinchButton;
	public GameObject RotateButton;
	public GameObject OkButton;
	public GameObject DarkScreen;

	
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
						PinchButton.SetActive(false);
						RotateButton.SetActive(false);
						OkButton.SetActive(false);
						DarkScreen.SetActive(false);
					}
				}
			}
		}
	}
}
