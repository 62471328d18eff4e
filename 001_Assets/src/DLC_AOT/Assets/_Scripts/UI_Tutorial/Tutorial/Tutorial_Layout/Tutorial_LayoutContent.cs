/*
 * Fills one tutorial layout list entry in one of three modes. The first shows a table object as a
 * Spine animation priced in coins. The second shows a purchasable item by its image, with a chosen
 * currency and an optional level lock. The third shows a trophy as a scaled-down object. A
 * separate call writes an amount/total line, with the amount in red when it is zero or below.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System;
using System.Text;

public class Tutorial_LayoutContent : CKMonoBehaviour
{
    public Image ItemImage;
    public SpineUI ItemSpine;
    public Text Name;
    public Image[] MoneyType;
    public Text Amount;
    public GameObject Blind;
    public Text LimitLevel;

    /// <summary>
    /// The entry is activated before the lookup, so an id missing from the table throws after the
    /// entry is already visible.
    /// </summary>
    public void SetLayoutContent(uint id, float scale = 1f)
    {
        SetActive(true);

        ObjectInfo objInfo = Single.Table.GetObjectInfo(id);
        if (objInfo == null)
            throw new Exception("[Tutorial_LayoutContent - SetLayoutContent] ObjectInfo Is Null");
        
        ItemImage.SetVisible(false);
        ItemSpine.SetSpineObject(Single.Resource.GetSkeleton(objInfo.ResourcePathByObject), scale);
        ItemSpine.graphic.raycastTarget = false;
        ItemSpine.SetVisible(true);
        Name.text = objInfo.Name;

        // MoneyType is indexed by the currency enum's numeric value, so the array order must match
        // CKUserData.MoneyType.
        MoneyType[(int)CKUserData.MoneyType.Coin].SetVisible(true);
        MoneyType[(int)CKUserData.MoneyType.Ruby].SetVisible(false);
        MoneyType[(int)CKUserData.MoneyType.GachaTicket].SetVisible(false);

        Blind.SetActive(false);
    }

    public void SetLayoutContentAmount(int amount, int total)
    {
        StringBuilder sb = new StringBuilder();
        // For example, amount 0 and total 5 give "<color=#f02020ff>0</color> / 5", a rich-text red
        // zero, while amount 3 gives "3 / 5".
        if (amount <= 0)
        {
            sb.Append("<color=#f02020ff>");
            sb.Append(amount);
            sb.Append("</color>");
            sb.Append(" / ");
            sb.Append(total);
        }
        else
        {
            sb.Append(amount);
            sb.Append(" / ");
            sb.Append(total);
        }

        Amount.text = sb.ToString();
    }

    public void SetBuyContent(uint nameIndex, int gridSize, int moneyType, int money, bool blind = false, int limitLevel = 0)
    {
        SetActive(true);

        ItemImage.SetVisible(true);
        ItemSpine.SetVisible(false);

        // The grid size fills both parameters of the table string.
        Name.text = StringUtility.ReplaceByParameter(Single.Table.GetString(nameIndex), gridSize.ToString(), gridSize.ToString());

        MoneyType[(int)CKUserData.MoneyType.Coin].SetVisible(false);
        MoneyType[(int)CKUserData.MoneyType.Ruby].SetVisible(false);
        MoneyType[(int)CKUserData.MoneyType.GachaTicket].SetVisible(false);

        // moneyType is used directly as an array index, so it must lie within the MoneyType array.
        MoneyType[moneyType].SetVisible(true);
        Amount.text = money.ToString();

        Blind.SetActive(blind);
        // The level text is written only for blinded entries, and an unblinded entry keeps
        // whatever text it had.
        if (blind)
            LimitLevel.text = "LV." + limitLevel;
    }

    public void SetTrophyContent(uint id)
    {
        // Builds the entry at Spine scale 0.55, then sets the spine transform's local scale to
        // 0.01.
        SetLayoutContent(id, 0.55f);
        ItemSpine.transform.localScale = Vector3.one * 0.01f;
    }
}
