/*
 * Builds the rhino scene when this object is tapped. Start hides the doors, the rhino, its base,
 * the GUI and the controls, and leaves only ARTrigger active. A simple tap that picks this object
 * disables the ARPallet collider and plays audio. It then shows the left door and starts timed
 * coroutines that reveal the remaining doors and the rhino. Every delay is counted from the tap,
 * because all the coroutines are started together rather than chained. GrowRhino plays the scale,
 * angry and idle animations in order, then shows the pinch, rotate and ok buttons and DarkScreen.
 */
using System.Collections;
using UnityEngine;

public class Rhino_Activate_Tap : MonoBehaviour
{
	public GameObject DoorLeft;
	public GameObject DoorTop;
	public GameObject DoorRight;
	public GameObject DoorFront;
	public GameObject DoorBack;
	public GameObject Rhino;
	public GameObject RhinoBase;
	public GameObject ARPallet;
	public GameObject RhinoGUI;
    public GameObject PinchButton;
    public GameObject RotateButton;
	public GameObject OkButton;
	public GameObject DarkScreen;
	public GameObject ARTrigger;

    void Start()
    {
		DoorLeft.SetActive (false);
		DoorTop.SetActive (false);
		DoorRight.SetActive (false);
		DoorFront.SetActive (false);
		DoorBack.SetActive (false);
		Rhino.SetActive (false);
		RhinoBase.SetActive (false);
		// ARTrigger is the only object left visible at start and stays active until the back door
		// appears.
		ARTrigger.SetActive (true);
		RhinoGUI.SetActive (false);
        PinchButton.SetActive(false);
        RotateButton.SetActive(false);
        OkButton.SetActive(false);
		DarkScreen.SetActive (false);
    }

	void OnEnable()
	{
		EasyTouch.On_SimpleTap += On_SimpleTap;
	}
	
	void OnDisable()
	{
		UnsubscribeEvent();
	}
	
	void OnDestroy()
	{
		UnsubscribeEvent();
	}
	
	void UnsubscribeEvent()
	{
		EasyTouch.On_SimpleTap -= On_SimpleTap;
	}

	void On_SimpleTap (Gesture gesture)
	{
		// Taps that pick any other object are ignored.
		if (gesture.pickObject == gameObject) {
			ARPallet.GetComponent<BoxCollider> ().enabled = false;
			audio.Play ();
			DoorLeft.SetActive (true);
			// Doors appear at 0, 1, 2, 3 and 4 seconds after the tap. The rhino base appears at
			// 5.9 seconds.
			StartCoroutine (EnableTopWall (1)); //Create DoorWayTop
			StartCoroutine (EnableRightWall (2)); //Create DoorWayRight
			StartCoroutine (EnableFrontWall (3)); //Create DoorWayFront
			StartCoroutine (EnableBackWall (4)); //Create DoorWayBack
			StartCoroutine(EnableRhino (5.9f)); //Create Rhino
		}
	}

	private IEnumerator EnableTopWall(float waitTime){
		yield return new WaitForSeconds (waitTime);
		DoorTop.SetActive (true);
	}
	
	private IEnumerator EnableRightWall(float waitTime){
		yield return new WaitForSeconds (waitTime);
		DoorRight.SetActive (true);
	}
	
	private IEnumerator EnableFrontWall(float waitTime){
		yield return new WaitForSeconds (waitTime);
		DoorFront.SetActive (true);
	}
	
	private IEnumerator EnableBackWall(float waitTime){
		yield return new WaitForSeconds (waitTime);
		DoorBack.SetActive (true);
		// ARTrigger is switched off together with the last door, 4 seconds after the tap.
		ARTrigger.SetActive(false);
	}
	
	private IEnumerator EnableRhino(float waitTime){
		yield return new WaitForSeconds (waitTime);
		RhinoBase.SetActive (true);
		StartCoroutine (GrowRhino ());
	}
	
	/// <summary>
	/// Timeline: 5.9 + 2.5 + 1 = 9.4 seconds after the tap, the rhino idles and its controls
	/// appear.
	/// </summary>
	private IEnumerator GrowRhino(){
		Rhino.SetActive (true);
		Rhino.animation.Play ("Scale_Rhino");
		yield return new WaitForSeconds(2.5f);//Scale_Rhino animation length
		Rhino.animation.Play("Angry_Rhino");
		yield return new WaitForSeconds(1);
		Rhino.animation.Play("Idle_Rhino");
        PinchButton.SetActive(true);
        RotateButton.SetActive(true);
		OkButton.SetActive (true);
		DarkScreen.SetActive (true);
	}
}
