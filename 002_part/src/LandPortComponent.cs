/*
 * Holds only an integer ID, set per object.
 */
using UnityEngine;

public class LandPortComponent : MonoBehaviour
{
    public int m_ID;
}
