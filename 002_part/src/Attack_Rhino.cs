using UnityEngine;
using System.Collections;

public class Attack_Rhino : TouchLogicV2 {
	
	public bool disableTouches;
	
	public GameObject Rhino;
	
	// Update is called once per frame
	public override void Update () {
		
		if(disableTouches == false){
			base.Update();
		}
	}
	
    // This is an inherited function from TouchLogicV2
    // This function is called when this GameObject
    // detects a touch with no movement
    public override void OnTouchBegan(){
		
		StartCoroutine(Example());
        
       
    }
   
	IEnumerator Example()
	{

		Rhino.animation.Play("Attack_Rhino");
        audio.Play();		
		// Waits a fixed 1.833 s before returning to idle. Overlapping taps each run their own
		// timer.
		yield return new WaitForSeconds(1.833f);
		Rhino.animation.Play("Idle_Rhino");
			
	}  
	
}
