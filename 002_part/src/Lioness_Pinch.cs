/*
 * Resizes this model with a two-finger pinch through EasyTouch events, which are hooked up only
 * while the component is enabled. Each handler acts only when the gesture's picked object is this
 * GameObject. A two-finger start switches twist off and pinch on, so the pinch handlers then get
 * the gesture. Pinch-in and pinch-out then shrink or grow all three axes by the same amount.
 */
using UnityEngine;

public class Lioness_Pinch : MonoBehaviour {
	
	// Variable for 3D text above the model 
	TextMesh textMesh;
	
	/// <summary>
	/// The handlers are added on every enable and removed on disable, so they are not added twice
	/// when the object is re-enabled.
	/// </summary>
	void OnEnable(){
		EasyTouch.On_TouchStart2Fingers += On_TouchStart2Fingers;
		EasyTouch.On_PinchIn += On_PinchIn;
		EasyTouch.On_PinchOut += On_PinchOut;
		EasyTouch.On_PinchEnd += On_PinchEnd;
		EasyTouch.On_Cancel2Fingers += On_Cancel2Fingers;
	}	
	
	
	void OnDisable(){
		UnsubscribeEvent();
	}	
	
	
	void OnDestroy(){
		UnsubscribeEvent();
	}	
		
	void UnsubscribeEvent(){
		EasyTouch.On_TouchStart2Fingers -= On_TouchStart2Fingers;
		EasyTouch.On_PinchIn -= On_PinchIn;
		EasyTouch.On_PinchOut -= On_PinchOut;
		EasyTouch.On_PinchEnd -= On_PinchEnd;
		EasyTouch.On_Cancel2Fingers -= On_Cancel2Fingers;
	}	
	
	
	void Start () {

	}


	    void On_TouchStart2Fingers(Gesture gesture){ 
			
	        if(gesture.pickObject==gameObject){
	            EasyTouch.SetEnableTwist(false);
				EasyTouch.SetEnablePinch(true);
	        }   
	    }
	
	
	    void On_PinchIn(Gesture gesture){        
	        if(gesture.pickObject == gameObject){

	            // The pinch delta is scaled by frame time, for example a deltaTime of 0.02 times a
	            // deltaPinch of 10 changes each axis by 0.2.
	            float deltaPinch = Time.deltaTime * gesture.deltaPinch;
	            Vector3 newScale = transform.localScale;
	            // Lower bound as in Pinch_Rhino, so the scale never reaches zero and turns the model inside out.
	            if(newScale.x - deltaPinch > 0.34)
	            	transform.localScale = new Vector3(newScale.x-deltaPinch, newScale.y-deltaPinch, newScale.z-deltaPinch);
	        }
	    }
	
	   
	    void On_PinchOut(Gesture gesture){     
	        if (gesture.pickObject == gameObject){

	            float deltaPinch = Time.deltaTime * gesture.deltaPinch;
	            Vector3 newScale = transform.localScale;
	            transform.localScale = new Vector3(newScale.x+deltaPinch, newScale.y+deltaPinch, newScale.z+deltaPinch);
	        }   
	    }
	
	    void On_PinchEnd(Gesture gesture){   
	    }
	
	    void On_Cancel2Fingers(Gesture gesture){ 
	    }
}
