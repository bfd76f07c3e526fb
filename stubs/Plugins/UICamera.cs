// Replacement for NGUI's UICamera (an outside UI library that is not here): no widgets, only the
// fall-through events that Main receives.
using UnityEngine;

/// <summary>
/// Each frame turns the device's mouse into the events that NGUI sends to fallThrough when no
/// widget is hit: OnPress(true), OnDrag(delta) while pressed, OnPress(false) then OnClick.
/// </summary>
[RequireComponent(typeof(Camera))]
public class UICamera : MonoBehaviour
{
    public class MouseOrTouch
    {
        public Vector2 pos;
    }

    public static GameObject fallThrough;

    /// <summary>
    /// The touch whose events are being sent, null between them.
    /// </summary>
    public static MouseOrTouch currentTouch;

    private MouseOrTouch m_iMouse = new MouseOrTouch();
    private bool m_bPressed = false;

    void Update()
    {
        Vector2 v2Pos = Input.mousePosition;
        if (Input.GetMouseButtonDown(0))
        {
            m_bPressed = true;
            Notify(v2Pos, "OnPress", true);
        }
        else if (m_bPressed && Input.GetMouseButton(0) && v2Pos != m_iMouse.pos)
        {
            Notify(v2Pos, "OnDrag", v2Pos - m_iMouse.pos);
        }
        else if (m_bPressed && Input.GetMouseButtonUp(0))
        {
            m_bPressed = false;
            Notify(v2Pos, "OnPress", false);
            Notify(v2Pos, "OnClick", null);
        }
    }

    private void Notify(Vector2 v2Pos, string strEvent, object iArg)
    {
        m_iMouse.pos = v2Pos;
        currentTouch = m_iMouse;
        if (fallThrough != null)
        {
            fallThrough.SendMessage(strEvent, iArg);
        }
        currentTouch = null;
    }
}
