/*
 * Shows or hides the tracked object's content as the tracker reports it. Start registers this
 * component with the TrackableBehaviour on the same object, and each later status change calls
 * OnTrackableStateChanged. For DETECTED or TRACKED it enables every Renderer, Collider and
 * WireframeBehaviour beneath it. Any other status disables them all.
 */
using UnityEngine;

public class WireframeTrackableEventHandler : MonoBehaviour, ITrackableEventHandler
{

    #region PRIVATE_MEMBER_VARIABLES

    private TrackableBehaviour mTrackableBehaviour;

    #endregion // PRIVATE_MEMBER_VARIABLES

    #region UNTIY_MONOBEHAVIOUR_METHODS

    void Start()
    {
        mTrackableBehaviour = GetComponent<TrackableBehaviour>();
        // Registration happens only when a TrackableBehaviour is found on this object; otherwise
        // Start does nothing further.
        if (mTrackableBehaviour)
        {
            mTrackableBehaviour.RegisterTrackableEventHandler(this);
        }
    }

    #endregion // UNTIY_MONOBEHAVIOUR_METHODS


    #region PUBLIC_METHODS

    /// <summary>
    /// Implementation of the ITrackableEventHandler function called when the
    /// tracking state changes.
    /// </summary>
    public void OnTrackableStateChanged(
        TrackableBehaviour.Status previousStatus,
        TrackableBehaviour.Status newStatus)
    {
        // previousStatus is ignored and only the new status decides. A change from DETECTED to
        // TRACKED therefore enables everything again.
        if (newStatus == TrackableBehaviour.Status.DETECTED ||
            newStatus == TrackableBehaviour.Status.TRACKED)
        {
            OnTrackingFound();
        }
        else
        {
            OnTrackingLost();
        }
    }

    #endregion // PUBLIC_METHODS


    #region PRIVATE_METHODS

    private void OnTrackingFound()
    {
        // Passing true includes components on inactive children, so their enabled flags are set
        // too and take effect once those objects become active.
        Renderer[] rendererComponents =
            GetComponentsInChildren<Renderer>(true);
        Collider[] colliderComponents =
            GetComponentsInChildren<Collider>(true);
        WireframeBehaviour[] wireframeComponents = 
            GetComponentsInChildren<WireframeBehaviour>(true);

        // Enable rendering:
        foreach (var component in rendererComponents)
            component.enabled = true;

        // Enable colliders:
        foreach (var component in colliderComponents)
            component.enabled = true;

        // Enable wireframe:
        foreach (var component in wireframeComponents)
            component.enabled = true;

        // mTrackableBehaviour is assigned in Start before registration, so it is set whenever the
        // registered tracker calls this.
        Debug.Log("Trackable " + mTrackableBehaviour.TrackableName + " found");
    }


    private void OnTrackingLost()
    {
        Renderer[] rendererComponents =
            GetComponentsInChildren<Renderer>(true);
        Collider[] colliderComponents =
            GetComponentsInChildren<Collider>(true);
        WireframeBehaviour[] wireframeComponents = 
            GetComponentsInChildren<WireframeBehaviour>(true);

        // Disable rendering:
        foreach (var component in rendererComponents)
            component.enabled = false;

        // Disable colliders:
        foreach (var component in colliderComponents)
            component.enabled = false;

        // Disable wireframe:
        foreach (var component in wireframeComponents)
            component.enabled = false;

        Debug.Log("Trackable " + mTrackableBehaviour.TrackableName + " lost");
    }

    #endregion // PRIVATE_METHODS
}
