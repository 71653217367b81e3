using UnityEngine;

/// <summary>
/// Removes a platform once it passes behind the named destruction point.
/// </summary>
public class PlatformDestroy: MonoBehaviour {

	public GameObject PlatformDestructionPoint;

	// Use this for initialization
	void Start () {
		// GameObject.Find returns null if no object has this name, and Update then throws.
		PlatformDestructionPoint = GameObject.Find ("PlatformDestructionPoint");
	}
	
	// Update is called once per frame
	void Update () {
	
		if (transform.position.x <PlatformDestructionPoint.transform.position.x){
			Destroy (gameObject);
		}
	
	}

	}
