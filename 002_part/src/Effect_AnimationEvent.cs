/*
 * Receivers for animation-event messages. Meteorolite stops this object's particle emission and
 * instantiates the explosion at its pose. ElectricityFunction places the electricity effect at
 * anchor 1, 2 or 3 and ignores other values. MyDestroy destroys myDes1.
 */
using UnityEngine;

public class Effect_AnimationEvent : MonoBehaviour
{
    public GameObject explode;
    public GameObject electricity_effect;
    public Transform electricity1;
    public Transform electricity2;
    public Transform electricity3;
    public GameObject myDes1;

    void Awak()
    {
    }

    void Meteorolite()
    {
        particleSystem.emissionRate = 0;
        Instantiate(explode, transform.position, transform.rotation);
    }

    void ElectricityFunction(int ele)
    {
        if (ele == 1)
        {
            Instantiate(electricity_effect, electricity1.position, electricity1.rotation);
        }
        if (ele == 2)
        {
            Instantiate(electricity_effect, electricity2.position, electricity2.rotation);
        }
        if (ele == 3)
        {
            Instantiate(electricity_effect, electricity3.position, electricity3.rotation);
        }
    }

    void MyDestroy()
    {
        Destroy(myDes1);
    }
}
