using UnityEngine;

/// <summary>
/// Removes Milk and Coca objects that physically hit this object.
/// </summary>
public class DestriongObjectsManager : MonoBehaviour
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
    /// Needs a non-trigger collider on both sides; trigger colliders never raise this event.
    /// </summary>
    private void OnCollisionEnter(Collision col)
    {
        if (col.transform.tag == "Milk")
        {
            Destroy(col.gameObject);
        }

        if (col.transform.tag == "Coca")
        {
            Destroy(col.gameObject);
        }
    }
}
