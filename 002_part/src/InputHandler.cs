using UnityEngine;

namespace Dranenex.Anrufen.Game
{
    /// <summary>
    /// Keeps the touch state that Main forwards, for the game to read.
    /// </summary>
    public class InputHandler
    {
        private bool m_bPressed = false;
        private Vector2 m_v2Position = new Vector2(0, 0);
        private Vector2 m_v2DragDelta = new Vector2(0, 0);

        public bool IsPressed
        {
            get { return m_bPressed; }
        }

        public Vector2 Position
        {
            get { return m_v2Position; }
        }

        /// <summary>
        /// The delta of the last drag, measured from the press or the drag before it.
        /// </summary>
        public Vector2 DragDelta
        {
            get { return m_v2DragDelta; }
        }

        public void OnMouseDown(Vector2 v2Position)
        {
            m_bPressed = true;
            m_v2Position = v2Position;
            m_v2DragDelta = new Vector2(0, 0);
        }

        public void OnMouseDrag(Vector2 v2Position, Vector2 v2Delta)
        {
            m_v2Position = v2Position;
            m_v2DragDelta = v2Delta;
        }

        public void OnMouseUp(Vector2 v2Position)
        {
            m_bPressed = false;
            m_v2Position = v2Position;
        }
    }
}
