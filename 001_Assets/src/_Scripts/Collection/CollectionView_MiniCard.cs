/*
 * Holds the UI pieces of a mini card shared by the recipe and synthesis card controllers. On init
 * it hides every piece except the frame button, and the controllers turn the others back on.
 */
using UnityEngine;
using UnityEngine.UI;
using Cook2.MVC;

/// <summary>
/// ミニカードのビュー.
/// </summary>
public class CollectionView_MiniCard : IView
{
    public Image NewImage;				//!< New画像.
    public Image ItemImage;				//!< 名刺.
    public Image RareImage;				//!< レア度画像.
    public Text RareText;				//!< レア度テキスト.
    /// <summary>
    /// Shown by the controllers when the model's RetentionIndex is -1 or less.
    /// </summary>
    public Image ProtectImage;			//!< あると便利画像.
    public Text ChefName;               //!< 作った人の名前
    public UGUIImage FrameButton;			//!< フレームボタン.

    protected override void OnInitialize()
    {
        UGUIExpansion.SetVisible(NewImage, false);
        UGUIExpansion.SetVisible(ItemImage, false);
        UGUIExpansion.SetVisible(RareImage, false);
        UGUIExpansion.SetVisible(RareText, false);
        UGUIExpansion.SetVisible(ProtectImage, false);
        UGUIExpansion.SetVisible(ChefName, false);
        UGUIExpansion.SetVisible(FrameButton, true);
    }
}
