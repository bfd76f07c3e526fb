/*
 * At start, tints colorTaget's material through _TintColor and plays the BuffEffect clip on taget.
 * Each frame after that clip stops, taget spins about Y at rSpeed degrees per second.
 */
using UnityEngine;

public class BuffEffect : MonoBehaviour
{
    public GameObject taget;//要播放动画的物体
    public GameObject colorTaget;//更改颜色的物体

    public Color myColor;
    public int rSpeed = 50;



    // Use this for initialization
    void Start()
    {
        //这里开启对象正常逻辑模式，直接让物体生成动画，然后自转
        //shader颜色
        colorTaget.renderer.material.SetColor("_TintColor", myColor);
        taget.animation.Play("BuffEffect");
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
