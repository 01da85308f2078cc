using UnityEngine;

/// <summary>
/// Base of the GUI buttons: calls OnTouchBegan for each touch that begins on this object's GUITexture.
/// </summary>
public class TouchLogicV2 : MonoBehaviour
{
	public virtual void Update ()
	{
		for (int i = 0; i < Input.touchCount; ++i)
		{
			if (Input.GetTouch(i).phase == TouchPhase.Began && guiTexture.HitTest(Input.GetTouch(i).position))
			{
				OnTouchBegan();
			}
		}
	}
	
	// Override this method to handle what will happen when the collider is tapped.
	public virtual void OnTouchBegan ()
	{
	}
}
