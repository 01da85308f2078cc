using UnityEngine;

public class Reset : MonoBehaviour {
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
						
						// Reloads the scene by name, so every object returns to its Start state.
						// The name must match a scene in the build settings.
						Application.LoadLevel("Animals4D_New");
						
					}
				}
			}
		}
	}
}
