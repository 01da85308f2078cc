/*
 * Late in each frame, a one-finger drag turns the assigned object about its Y axis, driven only by
 * the drag's vertical movement.
 */
using UnityEngine;

[System.Serializable]
public partial class Rotate_Croco : MonoBehaviour {
    public GameObject someThing;
    public float speedFactor;
    public Rotate_Croco() {
        speedFactor = 0.002f;
    }
    public virtual void LateUpdate() {
        processTouchInput();
    }
    public virtual void processTouchInput() {
        if(!someThing) {
            Debug.LogError("Thing is null");
            return;
        }
        // Zero fingers or two or more fingers leave the object unchanged.
        if(Input.touchCount != 1) return;
        Touch touch = Input.GetTouch(0);
        if(touch.phase != TouchPhase.Moved) return;
        Vector3 thingRotation = someThing.transform.rotation.eulerAngles;
        Vector2 touchMovement = touch.deltaPosition;
        // A 50-pixel upward drag at 0.016 s per frame gives 50 × 0.002 × 0.016 = 0.0016 degrees.
        float rotate = touchMovement.y * speedFactor * Time.deltaTime;
        thingRotation.y += rotate;
        someThing.transform.rotation = Quaternion.Euler(thingRotation);
    }
}
