using UnityEngine;

/// <summary>
/// Builds platforms endlessly by stepping this object forward one platform width ahead of the
/// player.
/// </summary>
public class PlatformGenerator : MonoBehaviour {

	public GameObject thePlatform;
	public Transform generationPoint;
	public float platformWidth;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		// Spawns at most one platform per frame, so a fast runner can outpace the generator.
		if (transform.position.x < generationPoint.position.x) {
			transform.position = new Vector3 (transform.position.x + platformWidth, transform.position.y,	transform.position.z);
			Instantiate (thePlatform, transform.position, transform.rotation);
		}
	
	}
}
