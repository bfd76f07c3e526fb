using UnityEngine;

public class MyTransform : MonoBehaviour
{
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Moves 2 units per second along its own forward axis.
        transform.Translate(0, 0, 2 * Time.deltaTime);

    }

}
