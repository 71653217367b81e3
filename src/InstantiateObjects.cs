/*
 * Spawns pickups and obstacles on timers started in Start. Each item is placed at this object's
 * current x with a fixed height and depth, so items appear wherever the spawner has moved to. The
 * spawn methods are called only by name through InvokeRepeating, so renaming one silently stops
 * its spawns. Hot dogs and the repeating barrier each pick one of two depths at random.
 */
using UnityEngine;

public class InstantiateObjects : MonoBehaviour
{
    public GameObject coca, milk, dumbbells, barrier, potato, fish, burger, apple, capsule, juice, coca2, hotDog;

    /// <summary>
    /// Hold the depth chosen by the hot dog and repeating barrier spawners.
    /// </summary>
    float chosenNumber, chosenNumber2;

    public GameObject checkPoint;


    void InstantiateCoca()
    {
        Instantiate(coca, new Vector3(transform.position.x, 0.1f, -12), transform.rotation);
    }
    void InstantiateCocaGreen()
    {
        Instantiate(coca2, new Vector3(transform.position.x, 0.1f, -12), transform.rotation);
    }
    void InstantiatePotato()
    {
        Instantiate(potato, new Vector3(transform.position.x, 0.1f, -12), transform.rotation);
    }
    void InstantiateFish()
    {
        Instantiate(fish, new Vector3(transform.position.x, 0.1f, -12), transform.rotation);
    }
    void InstantiateBurger()
    {
        Instantiate(burger, new Vector3(transform.position.x, 0.1f, -12), transform.rotation);
    }
    void InstantiateHotDog()
    {
        Random.Range(0, 1);
        chosenNumber = Random.value;
        // A fresh Random.value decides the lane, an even split: below 0.5 puts the hot dog at z
        // -44.5, otherwise at -21.4.
        if (Random.value < .5f)
        {
            Debug.Log("NotDeep");
            chosenNumber = -44.5f;
        }
        else
        {
            Debug.Log("Deep");
            chosenNumber = -21.4f;
        }
        Vector3 randomPos = new Vector3(transform.position.x, 6.6f, chosenNumber);

        Instantiate(hotDog, randomPos, transform.rotation);
    }

    /// <summary>
    /// Compares the object's name, not its tag, so only an object named exactly hotDog removes this
    /// spawner, and its pending invokes stop with it.
    /// </summary>
    void OnCollisionEnter(Collision collision)
    {
        if(collision.gameObject.name == "hotDog")
        {
            Debug.Log("Do something here");
            Destroy(this.gameObject);
        }
    }

    void InstantiateApple()
    {
        Instantiate(apple, new Vector3(transform.position.x, 0.1f, -12), transform.rotation);
    }
    void InstantiateCapsule()
    {
        Instantiate(capsule, new Vector3(transform.position.x, 0.1f, -12), transform.rotation);
    }
    void InstantiateJuice()
    {
        Instantiate(juice, new Vector3(transform.position.x, 0.1f, -12), transform.rotation);
    }
    void InstantiateMilk()
    {
        Instantiate(milk, new Vector3(transform.position.x, 0.1f, -12), transform.rotation);
    }

    void InstantiateDumbbells()
    {

        Instantiate(dumbbells, new Vector3(transform.position.x, 0.1f, -12), transform.rotation);

    }

    void InstantiateBarrier()
    {
        // Uses absolute coordinates instead of the spawner's x, so every call places a barrier at
        // the same spot.
        Instantiate(barrier, new Vector3(2900.8f, 1.2f, -29.04f), transform.rotation);
    }
    void InstantiateBarrierFor()
    {
        Instantiate(barrier, new Vector3(2910.8f, 1.2f, -29.04f), transform.rotation);
    }

    void InstantiateBarrierRepeat()
    {
        Random.Range(0, 2);
        chosenNumber2 = Random.value;
        // Even split between z -9.64 and -29.04; y is -0.1, lower than the 0.1 of the one-off
        // barriers placed in Start.
        if (Random.value < .5f)
        {
            Debug.Log("Deep2");
            chosenNumber2 = -9.64f;
        }
        else
        {
            Debug.Log("NotDeep2");
            chosenNumber2 = -29.04f;
        }
        Vector3 randomPos = new Vector3(transform.position.x, -0.1f, chosenNumber2);

        Instantiate(barrier, randomPos, transform.rotation);
    }

    void InstantiateCheckPoint()
    {
        // Places the checkpoint 2854.21 units ahead of the spawner in x (142.41 + 2711.8).
        Instantiate(checkPoint, new Vector3(transform.position.x + 142.41f + 2711.8f, 0.1f, -28), transform.rotation);
    }

    // Start is called before the first frame update
    void Start()
    {
        // The first number is the delay and the second is the interval, in seconds: coca appears
        // at 2 s, then at 18 s, 34 s and so on.
        InvokeRepeating("InstantiateCoca", 2.0f, 16.0f);
        InvokeRepeating("InstantiateMilk", 3.0f, 17.0f);
        InvokeRepeating("InstantiatePotato", 5.0f, 19.0f);
        InvokeRepeating("InstantiateFish", 7.0f, 21.0f);
        InvokeRepeating("InstantiateBurger", 8.0f, 22.0f);
        InvokeRepeating("InstantiateApple", 9.0f, 23.0f);
        InvokeRepeating("InstantiateCapsule", 11.0f, 25.0f);
        InvokeRepeating("InstantiateCocaGreen", 13.0f, 27.0f);
        InvokeRepeating("InstantiateJuice", 14.0f, 28.0f);
        // Both fixed barriers first appear at 59 s and then repeat every 59 s, in step with each
        // other.
        InvokeRepeating("InstantiateBarrier", 59.0f, 59.0f);
        InvokeRepeating("InstantiateBarrierFor", 59.0f, 59.0f);
        // The checkpoint spawns almost at once, at 0.1 s, and then every 59 s.
        InvokeRepeating("InstantiateCheckPoint", .1f, 59.0f);
        // Hot dogs appear at 2, 9 and 16 s, and repeating barriers at 4, 11 and 18 s, so the two
        // alternate.
        InvokeRepeating("InstantiateHotDog", 2f, 7);
        InvokeRepeating("InstantiateBarrierRepeat", 4f, 7);
        
        
        
        // These two barriers are placed once at start and are not repeated.
        Instantiate(barrier, new Vector3(2700.8f, 0.1f, -9.64f), transform.rotation);
        Instantiate(barrier, new Vector3(2710.8f, 0.1f, -9.64f), transform.rotation);

        InvokeRepeating("InstantiateDumbbells", 15.0f, 40.0f);
    }
}
