// Stand-in for the EasyTouch asset, which can't be had here: a small working replacement with only
// the members the project's scripts call. Each frame it reads the Unity stand-in's Input and raises
// the simple tap and the two-finger pinch events, picking the BoxCollider under the touch as seen
// from the camera tagged MainCamera.
using System;
using UnityEngine;

public class Gesture
{
	public GameObject pickObject;
	public float deltaPinch;
}

public class EasyTouch : MonoBehaviour
{
	public delegate void TouchHandler(Gesture gesture);
	public static event TouchHandler On_SimpleTap, On_TouchStart2Fingers, On_PinchIn, On_PinchOut, On_PinchEnd, On_Cancel2Fingers;

	const float tapTime = 0.3f, tapMove = 10;
	static bool enablePinch = true, enableTwist = true;

	bool tapping, twoFingers, pinched;
	double tapStart;
	Vector2 tapFrom;
	float distance;
	GameObject twoFingerPick;

	public static void SetEnablePinch(bool enable) { enablePinch = enable; }
	public static void SetEnableTwist(bool enable) { enableTwist = enable; }

	void Update()
	{
		Touch[] touches = Input.touches;
		int down = 0;
		foreach (Touch t in touches) if (t.phase != TouchPhase.Ended && t.phase != TouchPhase.Canceled) down++;

		// One finger that comes up soon where it went down is a simple tap.
		if (touches.Length != 1) tapping = false;
		else if (touches[0].phase == TouchPhase.Began) {
			tapping = true;
			tapStart = Engine.time;
			tapFrom = touches[0].position;
		} else if (tapping && Distance(touches[0].position, tapFrom) > tapMove) tapping = false;
		else if (tapping && touches[0].phase == TouchPhase.Ended) {
			tapping = false;
			if (Engine.time - tapStart <= tapTime) Raise(On_SimpleTap, Pick(touches[0].position), 0);
		}

		if (!twoFingers && down == 2) {
			twoFingers = true;
			pinched = false;
			distance = Distance(touches[0].position, touches[1].position);
			twoFingerPick = Pick(new Vector2((touches[0].position.x + touches[1].position.x) / 2, (touches[0].position.y + touches[1].position.y) / 2));
			Raise(On_TouchStart2Fingers, twoFingerPick, 0);
		} else if (twoFingers && down == 2) {
			float now = Distance(touches[0].position, touches[1].position);
			if (enablePinch && now != distance) {
				pinched = true;
				Raise(now < distance ? On_PinchIn : On_PinchOut, twoFingerPick, Math.Abs(now - distance));
			}
			distance = now;
		} else if (twoFingers) {
			twoFingers = false;
			Raise(pinched ? On_PinchEnd : On_Cancel2Fingers, twoFingerPick, 0);
		}
	}

	static void Raise(TouchHandler handler, GameObject pick, float deltaPinch)
	{
		if (handler != null) handler(new Gesture { pickObject = pick, deltaPinch = deltaPinch });
	}

	static float Distance(Vector2 a, Vector2 b) { return (float)Math.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y)); }

	// The nearest active object whose enabled BoxCollider the ray through the screen point crosses.
	static GameObject Pick(Vector2 screen)
	{
		Camera cam = GameObject.FindGameObjectWithTag("MainCamera").camera;
		GameObject nearest = null;
		float nearestDepth = float.MaxValue;
		foreach (GameObject o in Engine.objects.ToArray()) {
			BoxCollider box = o.GetComponent<BoxCollider>();
			if (box == null || !box.enabled || !o.activeInHierarchy) continue;
			Vector3 p = o.transform.position, s = o.transform.localScale;
			float depth = p.z + box.center.z * s.z - cam.transform.position.z;
			if (depth <= 0 || depth >= nearestDepth) continue;
			Vector3 ray = cam.ScreenToWorldPoint(new Vector3(screen.x, screen.y, depth));
			if (Math.Abs(ray.x - p.x - box.center.x * s.x) <= box.size.x * Math.Abs(s.x) / 2
				&& Math.Abs(ray.y - p.y - box.center.y * s.y) <= box.size.y * Math.Abs(s.y) / 2) {
				nearest = o;
				nearestDepth = depth;
			}
		}
		return nearest;
	}
}
