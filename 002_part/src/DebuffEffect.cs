/*
 * Plays the assigned clip on taget at start; after it stops, spins taget about Y at rSpeed degrees
 * per second.
 */
using UnityEngine;

public class DebuffEffect : MonoBehaviour
{
    public GameObject taget;//要播放动画的物体
    public AnimationClip anim;
    public int rSpeed = 50;




    // Use this for initialization
    void Start()
    {
        taget.animation.Play(anim.name);
    }

    void Update()
    {
        //动画播放完成之后开启自转。不然会看到动画停播的情况
        if (!taget.animation.isPlaying)
        {
            //转动
            taget.transform.Rotate(0, 1 * rSpeed * Time.deltaTime, 0);
        }
    }
}
