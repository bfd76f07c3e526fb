/*
 * At start, sets the playback speed of only the first clip named in CharaAnim.
 */
using UnityEngine;

public class AnimationSpeed : MonoBehaviour
{
    //给一组动画
    public string[] CharaAnim;
    //播放速率
    public float animationSpeed = 1.0f;
    void Start()
    {
        //设置这组动画中第一个动画的播放速率
        animation[CharaAnim[0]].speed = animationSpeed;
    }
    void Update()
    {

    }
}
