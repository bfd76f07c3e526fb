/*
 * Plays a countX by countY sprite sheet by shifting the renderer's texture offset; the base class
 * chooses which cell index is shown, and when.
 */
using UnityEngine;

public class ChangeSpriteUVAnim :SpriteFrameAnimationBase {

    public int countX = 4;
    public int countY = 2;

    Vector2[] offsetArray;

    Renderer m_cacheRenderer;
    Renderer cacheRenderer
    {
        get
        {
            if (null == m_cacheRenderer)
            {
                m_cacheRenderer = renderer;
            }
            return m_cacheRenderer;
        }
    }

    void Start()
    {
        cacheRenderer.material.mainTextureScale = new Vector2(1 / (float)countX, 1 / (float)countY);

        offsetArray = new Vector2[countX * countY];
        for (int i = 0; i < offsetArray.Length; i++)
        {
            float x = (float)i / (float)countX;
            // With 4 by 2 cells, i=5 gives x=5/4=1.25 and y=-(5-1)/8=-0.5; y drops one cell height
            // per row while x keeps growing.
            float y = (float)(-(i - i % countX)) / (float)(countY * countX);
            offsetArray[i] = new Vector2(x, y);
        }

        Init(offsetArray.Length);
    }

    public override void UpdateFrame(int ainmIndex)
    {
        cacheRenderer.material.SetTextureOffset("_MainTex", offsetArray[ainmIndex]);
    }
}
