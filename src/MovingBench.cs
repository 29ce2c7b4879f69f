using UnityEngine;

/// <summary>
/// One moving piece of the benchmark's picture: once started it moves by velocity each frame
/// while its Rigidbody2D is not kinematic.
/// </summary>
public class MovingBench : MonoBehaviour
{
    public Vector2 velocity = new Vector2(0, -300);
    bool moving;

    public void StartBenchmark()
    {
        moving = true;
    }

    void Update()
    {
        if (moving && !GetComponent<Rigidbody2D>().isKinematic)
        {
            transform.localPosition += (Vector3)(velocity * Time.deltaTime);
        }
    }
}
