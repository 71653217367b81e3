using UnityEngine;

/// <summary>
/// Trigger volume that deletes passing items so spawned objects do not pile up.
/// </summary>
public class FogB3adManager : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }


    /// <summary>
    /// Tags are matched exactly; an item with any other tag passes through and stays in the scene.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        Debug.Log("shalaa5");
        
        if(other.transform.tag == "Coca")
        {
            Destroy(other.gameObject);
        }
        if(other.transform.tag == "Milk")
        {
			Destroy(other.gameObject);
		}
		if(other.transform.tag == "Barrier")
        {
			Destroy(other.gameObject);
		}
		if(other.transform.tag == "HotDog")
        {
			Destroy(other.gameObject);
		}
	}
}
