using UnityEngine;

public class SpellLionButton : TouchLogicV2 {

	public bool disableTouches;
	public GameObject SpellLion;
    public GameObject AboutMeLion;
	
	
	// Use this for initialization
	public void Start () {
		
		// Turn off the spelling panel
		SpellLion.SetActive(false);
		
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
		
		// Turn on the spelling panel
		SpellLion.SetActive(true);
        
        // Hides the About Me panel so only one panel shows at a time.
        AboutMeLion.SetActive(false);
    }  

	
}
