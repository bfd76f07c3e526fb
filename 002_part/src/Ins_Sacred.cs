using UnityEngine;
using Dranenex.Anrufen.Engine;

public class Ins_Sacred : MonoBehaviour
{
    public GameObject sacred;

    // Use this for initialization
    public void Start()
    {
        // Spawns once from the pool, at this object's position and rotation.
        WiFactory.EffectPool.Spawn(sacred.transform, transform.position, transform.rotation);
    }

    // Update is called once per frame
    void Update()
    {

    }
}
