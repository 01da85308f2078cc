/*
 * At start, places this object at a bottom screen corner, at depth 8 from the main camera.
 */
using UnityEngine;

[System.Serializable]
public partial class bord : MonoBehaviour {
    public Camera cam;
    public int type;
    public bord() {
    }
    public virtual void Start() {
        cam = GameObject.FindGameObjectWithTag("MainCamera").camera;
        // Type 1 picks bottom-left and type 2 bottom-right; any other value leaves the position
        // untouched.
        if(type == 1) this.transform.position = cam.ScreenToWorldPoint(new Vector3(0,0,8));
        else if(type == 2) this.transform.position = cam.ScreenToWorldPoint(new Vector3(Screen.width, 0,8));
    }
}
