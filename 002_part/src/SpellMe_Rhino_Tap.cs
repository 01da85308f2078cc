/*
 * Hides SpellRhino at Start. When OnTouchBegan is called, it shows SpellRhino and hides
 * AboutMeRhino.
 */
using UnityEngine;

public class SpellMe_Rhino_Tap : TouchLogicV2
{
	public bool disableTouches = false;
	
	public GameObject SpellRhino;
	public GameObject AboutMeRhino;
	
	public void Start(){
		SpellRhino.SetActive (false);
	}

	
	public override void Update(){
		// Setting disableTouches skips the base class Update completely.
		if(!disableTouches)
		{
			base.Update();
		}
	}
	
	public override void OnTouchBegan()
	{
		SpellRhino.SetActive (true);
		AboutMeRhino.SetActive (false);
		
	}
}
