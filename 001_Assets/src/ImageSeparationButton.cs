/*
 * Swaps TargetGraphic's sprite to match the button state that the base class tracks in
 * m_isTouchDown, m_isValid and m_button. A press or re-entry during a valid press shows
 * PressedSprite. A release, or leaving after the base has invalidated the press, restores
 * NormalSprite. SetEnable picks the sprite from whether the button is interactable. Awake takes
 * NormalSprite from the image, so the inspector value is replaced.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// 画像切り替えUIボタンクラス.
/// </summary>
public class ImageSeparationButton : BaseUIButton
{
    /// <summary>
    /// 画像切り替え対象.
    /// </summary>
    public Image TargetGraphic;

    /// <summary>
    /// 「通常」の画像.
    /// </summary>
    public Sprite NormalSprite = null;

    /// <summary>
    /// 「選択中」の画像.
    /// </summary>
    public Sprite HighlightedSprite = null;

    /// <summary>
    /// 「確定」の画像.
    /// </summary>
    public Sprite PressedSprite = null;

    /// <summary>
    /// 「無効」の画像.
    /// </summary>
    public Sprite DisabledSprite = null;

    /// <summary>
    /// 初期化処理.
    /// </summary>
    public override void Awake()
    {
        base.Awake();

        m_ignoreDelay = true;

        if (TargetGraphic != null)
        {
            // Replaces any inspector NormalSprite with the image's current sprite, so restores
            // return to what the scene showed first.
            NormalSprite = TargetGraphic.sprite;
        }
    }

    public override void OnPointerDown(PointerEventData _eventData)
    {
        base.OnPointerDown(_eventData);

        // m_isTouchDown is read after the base call, so the pressed sprite appears only when the
        // base accepted the press.
        if ((m_isTouchDown == true) && (TargetGraphic != null))
        {
            TargetGraphic.sprite = PressedSprite;
        }
    }

    public override void OnPointerUp(PointerEventData _eventData)
    {
        base.OnPointerUp(_eventData);

        if ((m_isTouchDown == false) && (TargetGraphic != null))
        {
            TargetGraphic.sprite = NormalSprite;
        }
    }

    public override void OnPointerExit(PointerEventData _eventData)
    {
        base.OnPointerExit(_eventData);

        // Leaving restores the normal sprite only once the base has invalidated the held press.
        if ((m_isTouchDown == true) && (m_isValid == false) && (TargetGraphic != null))
        {
            TargetGraphic.sprite = NormalSprite;
        }
    }

    public override void OnPointerEnter(PointerEventData _eventData)
    {
        base.OnPointerEnter(_eventData);

        if (((m_isTouchDown == true) && (m_isValid == true)) && (TargetGraphic != null))
        {
            TargetGraphic.sprite = PressedSprite;
        }
    }

    /// <summary>
    /// ボタンに有効・無効を設定する
    /// </summary>
    /// <param name="_enable"></param>
    public override void SetEnable(bool _enable)
    {
        base.SetEnable(_enable);

        // After the base updates interactability, a non-interactable button shows DisabledSprite.
        // An interactable one shows pressed during a valid held press and normal otherwise.
        if (m_button != null)
        {
            if (m_button.interactable == true)
            {
                if ((m_isTouchDown == true) && (m_isValid == true))
                {
                    if (TargetGraphic != null)
                    {
                        TargetGraphic.sprite = PressedSprite;
                    }
                }
                else
                {
                    if (TargetGraphic != null)
                    {
                        TargetGraphic.sprite = NormalSprite;
                    }
                }
            }
            else
            {
                if (TargetGraphic != null)
                {
                    TargetGraphic.sprite = DisabledSprite;
                }
            }
        }
    }
}
