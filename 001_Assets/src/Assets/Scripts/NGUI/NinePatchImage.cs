/*
 * Lays out a nine-slice frame in the editor. When Is_Edit is on, each gizmo pass places nine child
 * Images around a middle rect sized from this object's RectTransform. Setting Is_Init rescans the
 * children once and is then cleared, and with fewer than nine collected Images nothing is moved.
 * Corners keep their own size, edges stretch along one axis, and the middle takes the full Width
 * by Height.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

using UnityEngine.UI;

public class NinePatchImage : MonoBehaviour
{
    private const int CHILD_IMAGE_COUNT = 9;
    public bool Is_Edit = false;
    /// <summary>
    /// Set in the inspector to request a rescan of child Images on the next gizmo pass; the scan
    /// clears it again.
    /// </summary>
    public bool Is_Init = false;
    RectTransform m_RectTransform = null;
    /// <summary>
    /// Used as-is when no RectTransform was found; otherwise overwritten from its sizeDelta on
    /// every pass.
    /// </summary>
    public float Width = 100;
    public float Height = 100;

    /// <summary>
    /// Indexed row by row from top-left: 0 to 2 top, 3 to 5 middle row, 6 to 8 bottom, with 4 the
    /// middle rect. Order follows child order, skipping children that have no Image.
    /// </summary>
    public List<Image> Image_List = new List<Image>();

    /// <summary>
    /// Runs whenever the editor draws gizmos, so this is where the layout is reapplied.
    /// </summary>
    void OnDrawGizmos()
    {
        if (Is_Edit == false) return;

        if (Is_Init == true)
        {
            Image_List.Clear();
            for (int i = 0; i < this.transform.childCount; i++)
            {
                Transform child = this.transform.GetChild(i);
                Image childimage = (Image)child.GetComponent(typeof(Image));
                if (childimage != null)
                {
                    Image_List.Add(childimage);
                }
            }

            m_RectTransform = (RectTransform)this.GetComponent(typeof(RectTransform));
            Is_Init = false;
        }


        // Below nine entries, the fixed indices used next would be out of range.
        if (Image_List.Count < CHILD_IMAGE_COUNT)
        {
            if (SelectServerSetting.m_ShowLog == true) Debug.Log("Child Image Count = " + Image_List.Count);
            return;
        }

        Image_List[4].rectTransform.localPosition = Vector3.zero;
        if (m_RectTransform != null)
        {
            Width = m_RectTransform.sizeDelta.x;
            Height = m_RectTransform.sizeDelta.y;
        }

        Vector2 v2 = Image_List[4].rectTransform.sizeDelta;
        v2.x = Width;
        v2.y = Height;
        Image_List[4].rectTransform.sizeDelta = v2;


        Vector3 v3 = Image_List[0].rectTransform.localPosition;
        // Each outer piece sits half the middle size plus half its own size from the origin.
        // Example: Width 100, Height 60 and a 20x20 corner give (-60, 40) for index 0.
        v3.x = -(Width * 0.5f + Image_List[0].rectTransform.sizeDelta.x * 0.5f);
        v3.y = Height * 0.5f + Image_List[0].rectTransform.sizeDelta.y * 0.5f;
        Image_List[0].rectTransform.localPosition = v3;

        v3 = Image_List[1].rectTransform.localPosition;
        v3.x = 0;
        v3.y = Height * 0.5f + Image_List[1].rectTransform.sizeDelta.y * 0.5f;
        Image_List[1].rectTransform.localPosition = v3;
        // Top and bottom edges take the middle's width and keep their own height; the left and
        // right edges (3, 5) take its height instead.
        v2 = Image_List[1].rectTransform.sizeDelta;
        v2.x = Width;
        Image_List[1].rectTransform.sizeDelta = v2;


        v3 = Image_List[2].rectTransform.localPosition;
        v3.x = Width * 0.5f + Image_List[2].rectTransform.sizeDelta.x * 0.5f;
        v3.y = Height * 0.5f + Image_List[2].rectTransform.sizeDelta.y * 0.5f;
        Image_List[2].rectTransform.localPosition = v3;


        v3 = Image_List[3].rectTransform.localPosition;
        v3.x = -(Width * 0.5f + Image_List[3].rectTransform.sizeDelta.x * 0.5f);
        v3.y = 0;
        Image_List[3].rectTransform.localPosition = v3;
        v2 = Image_List[3].rectTransform.sizeDelta;
        v2.y = Height;
        Image_List[3].rectTransform.sizeDelta = v2;

        v3 = Image_List[5].rectTransform.localPosition;
        v3.x = Width * 0.5f + Image_List[5].rectTransform.sizeDelta.x * 0.5f;
        v3.y = 0;
        Image_List[5].rectTransform.localPosition = v3;
        v2 = Image_List[5].rectTransform.sizeDelta;
        v2.y = Height;
        Image_List[5].rectTransform.sizeDelta = v2;


        v3 = Image_List[6].rectTransform.localPosition;
        v3.x = -(Width * 0.5f + Image_List[6].rectTransform.sizeDelta.x * 0.5f);
        v3.y = -(Height * 0.5f + Image_List[6].rectTransform.sizeDelta.y * 0.5f);
        Image_List[6].rectTransform.localPosition = v3;

        v3 = Image_List[7].rectTransform.localPosition;
        v3.x = 0;
        v3.y = -(Height * 0.5f + Image_List[7].rectTransform.sizeDelta.y * 0.5f);
        Image_List[7].rectTransform.localPosition = v3;
        v2 = Image_List[7].rectTransform.sizeDelta;
        v2.x = Width;
        Image_List[7].rectTransform.sizeDelta = v2;

        v3 = Image_List[8].rectTransform.localPosition;
        v3.x = Width * 0.5f + Image_List[8].rectTransform.sizeDelta.x * 0.5f;
        v3.y = -(Height * 0.5f + Image_List[8].rectTransform.sizeDelta.y * 0.5f);
        Image_List[8].rectTransform.localPosition = v3;

    }

}
