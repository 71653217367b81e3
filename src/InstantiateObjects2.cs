/*
 * Runs timed pickup spawning like the other spawner, with the same delays and intervals. Nine item
 * types are placed at this object's x, height 1 and depth -34.3; there are no barriers, hot dogs
 * or checkpoints. Timers are wired by method name in Start, so a renamed method stops spawning
 * without error.
 */
using UnityEngine;

public class InstantiateObjects2 : MonoBehaviour
{
    public GameObject coca, milk, dumbbells, potato, fish, burger, apple, capsule, juice, coca2;

    float chosenNumber;


    void InstantiateCoca()
    {
        Instantiate(coca, new Vector3(transform.position.x, 1, -34.3f), transform.rotation);
    }
    void InstantiateCocaGreen()
    {
        Instantiate(coca2, new Vector3(transform.position.x, 1, -34.3f), transform.rotation);
    }
    void InstantiatePotato()
    {
        Instantiate(potato, new Vector3(transform.position.x, 1, -34.3f), transform.rotation);
    }
    void InstantiateFish()
    {
        Instantiate(fish, new Vector3(transform.position.x, 1, -34.3f), transform.rotation);
    }
    void InstantiateBurger()
    {
        Instantiate(burger, new Vector3(transform.position.x, 1, -34.3f), transform.rotation);
    }
    void InstantiateApple()
    {
        Instantiate(apple, new Vector3(transform.position.x, 1, -34.3f), transform.rotation);

    }
    void InstantiateDumbbells()
    {

        // Only dumbbells use height 0.1 and depth -12 instead of the shared -34.3 lane.
        Instantiate(dumbbells, new Vector3(transform.position.x, 0.1f, -12), transform.rotation);

    }
    void InstantiateCapsule()
    {
        Instantiate(capsule, new Vector3(transform.position.x, 1, -34.3f), transform.rotation);
    }
    void InstantiateJuice()
    {
        Instantiate(juice, new Vector3(transform.position.x, 1, -34.3f), transform.rotation);
    }
    void InstantiateMilk()
    {
        Instantiate(milk, new Vector3(transform.position.x, 1, -34.3f), transform.rotation);
    }

    // Start is called before the first frame update
    void Start()
    {
        // Coca appears at 2, 18 and 34 s, and milk at 3, 20 and 37 s.
        InvokeRepeating("InstantiateCoca", 2.0f, 16.0f);
        InvokeRepeating("InstantiateMilk", 3.0f, 17.0f);
        InvokeRepeating("InstantiatePotato", 5.0f, 19.0f);
        InvokeRepeating("InstantiateFish", 7.0f, 21.0f);
        InvokeRepeating("InstantiateBurger", 8.0f, 22.0f);
        InvokeRepeating("InstantiateApple", 9.0f, 23.0f);
        InvokeRepeating("InstantiateCapsule", 11.0f, 25.0f);
        InvokeRepeating("InstantiateCocaGreen", 13.0f, 27.0f);
        InvokeRepeating("InstantiateJuice", 14.0f, 28.0f);


        // Dumbbells appear first at 15 s, then every 55 s instead of 40.
        InvokeRepeating("InstantiateDumbbells", 15.0f, 55.0f);
    }
}
