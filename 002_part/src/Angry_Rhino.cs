using UnityEngine;
using System.Collections;

public class Angry_Rhino : TouchLogicV2 {
	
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

		Rhino.animation.Play("Angry_Rhino");
        audio.Play();		
		// Waits a fixed 1 s, then forces idle. A new tap during the wait starts a second coroutine
		// with its own timer.
		yield return new WaitForSeconds(1f);
		Rhino.animation.Play("Idle_Rhino");
			
	}  
	
}
