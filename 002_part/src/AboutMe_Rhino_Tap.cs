using UnityEngine;

public class AboutMe_Rhino_Tap : TouchLogicV2 {

	public bool disableTouches;
	public GameObject AboutMe_Rhino_UI;
	
	public GameObject SpellMeRhinoGB;
	// Use this for initialization
	public void Start () {
		
		// Turn off the About Me panel
		AboutMe_Rhino_UI.SetActive(false);
		
	}
	    
	
	/// <summary>
	/// With disableTouches set, the base touch handling is skipped, so OnTouchBegan does not run.
	/// </summary>
	public override void Update(){
		
		if(disableTouches == false){
			base.Update();
		}
	}
	
    // This is an inherited function from TouchLogicV2
    // This function is called when this GameObject
    // detects a touch with no movement
    public override void OnTouchBegan(){
		
		// Turn on the About Me panel
		AboutMe_Rhino_UI.SetActive(true);
		// Opening About Me hides the spelling panel so the two never show together.
		SpellMeRhinoGB.SetActive(false);
		
	}  

	
}
