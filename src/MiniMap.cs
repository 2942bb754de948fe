using UnityEngine;

//Script attached to mini map camera
public class MiniMap : MonoBehaviour
{
    /// <summary>
    /// Must be assigned in the inspector; LateUpdate reads it every frame with no null check.
    /// </summary>
    public Transform player;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Runs in LateUpdate so the camera follows the player's position after this frame's movement
    /// has been applied.
    /// </summary>
    void LateUpdate()
    {
        Vector3 newPosition = player.position;
        // Keeps the camera's own height so only x and z track the player.
        newPosition.y = transform.position.y;
        transform.position = newPosition;
        // Pitch 90 points the camera straight down; copying the player's yaw turns the map with
        // the player's heading.
        transform.rotation = Quaternion.Euler(90f, player.eulerAngles.y, 0f);
    }

}
