using UnityEngine;

/// <summary>
/// Opens the lioness info panel. Start hides it.
/// </summary>
public class AboutMe_Lioness : TouchLogicV2
{
	public bool disableTouches;
	public GameObject AboutMe_Lioness_UI;
	public GameObject SpellMeLionGB;
	
	public void Start()
	{
		AboutMe_Lioness_UI.SetActive(false);
	}
	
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
		AboutMe_Lioness_UI.SetActive(true);
		// Hides the spelling panel so the two panels are never open together.
		SpellMeLionGB.SetActive(false);
	}
}
