/*
 * Scales this object uniformly in response to EasyTouch pinch events. The handlers are attached in
 * OnEnable and removed on both disable and destroy.
 */
using UnityEngine;

public class Pinch_Rhino : MonoBehaviour
{
	void OnEnable()
	{
		EasyTouch.On_PinchIn += On_PinchIn;
		EasyTouch.On_PinchOut += On_PinchOut;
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
		EasyTouch.On_PinchIn -= On_PinchIn;
		EasyTouch.On_PinchOut -= On_PinchOut;
	}

	void On_PinchIn (Gesture gesture)
	{
		// Frame-time scaled: for example, deltaTime 0.02 and deltaPinch 30 give 0.02*30/15 = 0.04.
		float delta = Time.deltaTime * gesture.deltaPinch / 15; //pinch-small
		Vector3 currentScale = transform.localScale;
		
			// Only x is checked, which assumes a uniform scale. A step that would end at or below
			// 0.34 is skipped, not clamped.
			if(currentScale.x - delta > 0.34 ) { //did it first with > 0 then it went into the negative and made the item inisde out
				transform.localScale = new Vector3(currentScale.x - delta, currentScale.y - delta, currentScale.z - delta);
			}
	}
	
	void On_PinchOut (Gesture gesture)
	{
		float delta = Time.deltaTime * gesture.deltaPinch / 15; //pinch-big
		Vector3 currentScale = transform.localScale;
			
		// Growth stops in the same skip-not-clamp way below 3.
		if(currentScale.x + delta < 3) {
				transform.localScale = new Vector3(currentScale.x + delta, currentScale.y + delta, currentScale.z + delta);
		}
	}
}
