using UnityEngine;

/// <summary>
/// Keeps the camera a fixed distance beside the player along x; y and z are fixed values, so the
/// player's height and depth are ignored.
/// </summary>
public class CameraFollow : MonoBehaviour
{
    public static CameraFollow ins;

	public GameObject camera;
    public GameObject player;
    private Vector3 offset;

    // Start is called before the first frame update
    void Start()
    {
        // Set in Start, so other scripts reading ins during their own Awake will find it still
        // null.
        ins = this;
		offset = transform.position - player.transform.position;
    }

    // Update is called once per frame
    void LateUpdate()
    {
        // Only the x offset measured in Start is kept; the y of 47 and z of -90 replace the
        // measured ones.
        transform.position = new Vector3(player.transform.position.x, 0,0) + new Vector3(offset.x, 47, -90);
    }


    public void AudioDis()
    {
		camera.GetComponent<AudioSource>().enabled = false;
    }

	public void AudioEn()
	{
        camera.GetComponent<AudioSource>().enabled = true;
	}
}
