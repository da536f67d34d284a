/*
 * Sets the grid's height every frame to fit its rows, with the width fixed at 700. Example: 7
 * children, 3 columns, cell height 200 and spacing 20 give 3 rows and a height of 660.
 */
using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// 动态调整Content大小，让整个content内容滚动
/// </summary>
public class LANVOLOR_UIContentSize : MonoBehaviour
{		
    public int ColCount;
    UnityEngine.UI.GridLayoutGroup m_grid;

    // Use this for initialization
    void Start()
    {
        m_grid = gameObject.GetComponent<GridLayoutGroup>();//获取组件用来获取两个长度属性
        SizeDone(ColCount);
    }

    // Update is called once per frame

    void Update()
    {
        SizeDone(ColCount);
    }

    public void SizeDone(float count)
    {
        // With no more children than columns, the size is left unchanged.
        if (m_grid.transform.childCount > (count))
        {
            float h = (m_grid.cellSize.y + m_grid.spacing.y) * Mathf.CeilToInt(m_grid.transform.childCount / (float)count);
            gameObject.GetComponent<RectTransform>().sizeDelta = new Vector2(700, h);
        }
    }
}
