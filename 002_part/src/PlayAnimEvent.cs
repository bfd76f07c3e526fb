using UnityEngine;

public class PlayAnimEvent : MonoBehaviour
{
    public GameObject target;

    // Use this for initialization
    void Start() 
    {
    }
    
    // Update is called once per frame
    void Update() 
    {
    }

    /// <summary>
    /// Activates the target before playing the clip by name.
    /// </summary>
    void PlayAnim(string name)
    {
        target.SetActive(true);
        target.animation.Play(name);
    }
}
