/*
 * Once at start, sets this object's scale from scaleOnRatio1 and multiplies y by width/height. At
 * 1920x1080, the default y of 0.1 becomes about 0.178.
 */
using UnityEngine;

public class  GUIButtonScale:MonoBehaviour 
{
	public Vector2 scaleOnRatio1 = new Vector2(0.1f,0.1f);
	private float widthHeightRatio;
	private Transform myTrans;
	
	void Start()
	{
		myTrans = transform;
		SetScale();
	}
	
	void SetScale()
	{
		widthHeightRatio = (float)Screen.width / (float)Screen.height;
		myTrans.localScale = new Vector3(scaleOnRatio1.x,widthHeightRatio * scaleOnRatio1.y,1);
	}
	
	
}
