using UnityEngine;

/// <summary>
/// Closes the lioness info panel. The spelling panel is left unchanged.
/// </summary>
public class Disable_AboutMe_Lioness : TouchLogicV2
{
	public bool disableTouches;
	public GameObject AboutMe_Lioness_UI;
	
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
		AboutMe_Lioness_UI.SetActive(false);
	}
}
