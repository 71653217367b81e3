using UnityEngine;

/// <summary>
/// Side-view follower that tracks only the player's x position, like CameraFollow with other fixed
/// heights.
/// </summary>
public class CameraFollow1 : MonoBehaviour
{
    public GameObject player;
    private Vector3 offset;

    // Start is called before the first frame update
    void Start()
    {
        offset = transform.position - player.transform.position;
    }

    // Update is called once per frame
    void LateUpdate()
    {
        // Fixed y of 21.1 and z of 20; only offset.x is taken from the starting layout.
        transform.position = new Vector3(player.transform.position.x, 0, 0) + new Vector3(offset.x, 21.1f, 20);
    }
}
