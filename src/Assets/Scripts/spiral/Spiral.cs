using UnityEngine;

public class Spiral : MonoBehaviour
{
    public float speed;
    public bool accelerate = true;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (accelerate)
        {
            // The step grows with time since the level loaded, so the spin keeps speeding up.
            transform.RotateAround(transform.position, transform.forward, speed * Time.timeSinceLevelLoad);
        } else
        {
            // Constant speed in degrees per second.
            transform.RotateAround(transform.position, transform.forward, speed * Time.deltaTime);
        }
    }
}
