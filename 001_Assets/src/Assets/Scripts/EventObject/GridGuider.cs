/*
 * Shows a grid of coloured tiles marking the cells an object would cover and whether each one is
 * valid. Awake collects every child SpriteRenderer, colours it green and hides it. SetGridSize
 * shows the first X*Y tiles and lays them out as an isometric diamond. UpdateValidGrid then
 * recolours shown tiles green or red from a per-cell result, and IsValid reports whether every
 * shown cell passed.
 */
using Cook2;
using System.Collections.Generic;
using UnityEngine;

public class GridGuider : DispatcherObject
{
    private Grid m_gridSize = new Grid(0, 0);
    private List<SpriteRenderer> m_guideGridList = new List<SpriteRenderer>();

    private static Color COLOR_VALID = Color.green;
    private static Color COLOR_INVALID = Color.red;

    /// <summary>
    /// Set only by UpdateValidGrid, and false before its first call.
    /// </summary>
    private bool m_isValid;

    public GridGuider()
    {
    }

    public override void Awake()
    {
        base.Awake();

        SpriteRenderer[] spriteRenderList = GetComponentsInChildren<SpriteRenderer>();

        if (0 < spriteRenderList.Length)
        {
            for (int i = 0; i < spriteRenderList.Length; i++)
            {
                m_guideGridList.Add(spriteRenderList[i]);
                spriteRenderList[i].color = COLOR_VALID;
                spriteRenderList[i].gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// 指定するグリッドサイズ情報により、描画範囲用の表示オブジェクトを設置。
    /// </summary>
    /// <param name="_gridSize"></param>
    public void SetGridSize(Grid _gridSize)
    {
        // There must be more child renderers than cells. With 9 renderers, a 2x4 grid (8 cells) is
        // accepted but a 3x3 grid (9 cells) is ignored. An unchanged size is ignored too.
        if (m_gridSize.Equals(_gridSize) || m_guideGridList.Count <= (_gridSize.X * _gridSize.Y)) return;

        m_gridSize = _gridSize;

        updateGuideGrids();
    }

    /// <summary>
    /// 指定するグリッド座標により、範囲の色を切り替える。
    /// </summary>
    /// <param name="_validList"></param>
    public void UpdateValidGrid(Dictionary<Grid, bool> _validList)
    {
        m_isValid = true;

        foreach (KeyValuePair<Grid, bool> valid in _validList)
        {
            // Row-major index matching updateGuideGrids. For size (2,3), cell (1,2) maps to 1*3+2
            // = 5.
            int index = valid.Key.X * m_gridSize.Y + valid.Key.Y;

            // Hidden tiles are skipped and do not affect m_isValid. An index past the end of the
            // list throws instead.
            if (m_guideGridList[index].gameObject.activeInHierarchy)
            {
                Color color = m_guideGridList[index].color;
                bool change = false;

                if (valid.Value && color.Equals(COLOR_INVALID))
                {
                    change = true;
                    color = COLOR_VALID;
                }
                else if (!valid.Value && color.Equals(COLOR_VALID))
                {
                    change = true;
                    color = COLOR_INVALID;

                    if (m_isValid)
                    {
                        m_isValid = false;
                    }
                }

                if (!valid.Value)
                {
                    m_isValid = false;
                }

                // The colour is written only when it actually changes.
                if (change)
                {
                    m_guideGridList[index].color = color;
                }
            }
        }
    }

    public bool IsValid()
    {
        return m_isValid;
    }

    private void updateGuideGrids()
    {
        for (int i = 0; i < m_guideGridList.Count; i++)
        {
            bool active = i < m_gridSize.X * m_gridSize.Y;

            m_guideGridList[i].gameObject.SetActive(active);
        }

        for (int h = 0; h < m_gridSize.X; h++)
        {
            for (int v = 0; v < m_gridSize.Y; v++)
            {
                int index = h * m_gridSize.Y + v;
                Vector3 localPos = new Vector3(0, 0, 0);
                // Each step in v moves a tile 84 right and 28 down, and each step in h moves it 84
                // left and 28 down.
                localPos.x = v * 84f - h * 84f;
                localPos.y = -v * 28f - h * 28f;
                localPos.z = 0;

                // The offsets below shift the whole diamond. For 2x3, count is 1, so tile (0,0)
                // lands at (-84, 28) and tile (1,2) at (0, -56). For square sizes count is 0 and
                // only y moves, by 28*Y, so 2x2 tile (0,0) sits at (0, 56).
                int count = m_gridSize.Y - m_gridSize.X;

                localPos.x -= 84f * count;

                if (0 != count)
                {
                    localPos.y += 28f * Mathf.Abs(count);
                }
                else if (1 < m_gridSize.X || 1 < m_gridSize.Y)
                {
                    localPos.y += 28f * ((0 > count) ? m_gridSize.X : m_gridSize.Y);
                }

                if (!m_guideGridList[index].transform.localPosition.Equals(localPos))
                {
                    m_guideGridList[index].transform.localPosition = localPos;
                }
            }
        }
    }
}
