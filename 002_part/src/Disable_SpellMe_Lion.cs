using UnityEngine;

/// <summary>
/// Closes the lioness spelling panel. Nothing else is changed.
/// </summary>
public class Disable_SpellMe_Lion : TouchLogicV2
{
	public bool disableTouches;
	public GameObject SpellMe_Lion;
	
	public override void Update ()
	{
		if (!disableTouches)
		{
			base.Update();	
		}	
	}
	
	// Override this method to handle what will happen when the collider is tapped.
	public override void OnTouchBegan ()
	{
		SpellMe_Lion.SetActive(false);
	}
}
