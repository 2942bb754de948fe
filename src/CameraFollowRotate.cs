/*
 * Each LateUpdate, places this object at an offset from a target, then aims it at the target or
 * copies the target's rotation.
 */
using UnityEngine;

public class CameraFollowRotate : MonoBehaviour
{
    [SerializeField]
    private Transform target;

    [SerializeField]
    private Vector3 offsetPosition;

    [SerializeField]
    private Space offsetPositionSpace = Space.Self;

    [SerializeField]
    private bool lookAt = true;

    private void LateUpdate()
    {
        Refresh();
    }

    public void Refresh()
    {
        if (target == null)
        {
            Debug.LogWarning("Missing target ref !", this);

            return;
        }

        // Compute position
        if (offsetPositionSpace == Space.Self)
        {
            // The offset is turned and scaled with the target, so (0, 2, -5) stays behind it as it
            // rotates.
            transform.position = target.TransformPoint(offsetPosition);
        }
        else
        {
            // A world offset ignores the target's rotation.
            transform.position = target.position + offsetPosition;
        }

        // Compute rotation
        if (lookAt)
        {
            transform.LookAt(target);
        }
        else
        {
            transform.rotation = target.rotation;
        }
    }
}
