// Stand-in for the Vuforia AR camera tracker, a device that can't be had here: a plain replacement
// with only the members the project's scripts call. The device side (the example's found/lost
// commands, the tests) reports a marker's status through TrackableBehaviour.ReportStatus.
using System.Collections.Generic;
using UnityEngine;

public interface ITrackableEventHandler
{
	void OnTrackableStateChanged(TrackableBehaviour.Status previousStatus, TrackableBehaviour.Status newStatus);
}

public class TrackableBehaviour : MonoBehaviour
{
	public enum Status { NOT_FOUND, DETECTED, TRACKED }

	public string TrackableName;
	Status status = Status.NOT_FOUND;
	readonly List<ITrackableEventHandler> handlers = new List<ITrackableEventHandler>();

	// A new handler is told the current status at once.
	public void RegisterTrackableEventHandler(ITrackableEventHandler handler)
	{
		handlers.Add(handler);
		handler.OnTrackableStateChanged(status, status);
	}

	public void ReportStatus(Status newStatus)
	{
		Status previous = status;
		status = newStatus;
		foreach (ITrackableEventHandler handler in handlers.ToArray()) handler.OnTrackableStateChanged(previous, newStatus);
	}
}

// Would draw the marker's outline; here it is only enabled or not.
public class WireframeBehaviour : Behaviour { }

// A printed word is a trackable too.
public abstract class WordAbstractBehaviour : TrackableBehaviour { }
