/*
 * Shows a reward popup. Open shows the panel, writes the reward text from goods.Resource, hides
 * the reward box, resets the click state and plays the fl_action_4 animation on the reward
 * skeleton. Starting that animation also starts a coroutine that darkens the background over 0.4
 * seconds, then shows the reward box and scales it up. Taps on the full-screen button go through
 * two steps: a tap before the fade ends only plays a sound and marks the screen as clicked, and
 * any later tap closes the panel. Close removes the listeners and cancels the box's tween.
 */
using UnityEngine;
using UnityEngine.UI;
using Spine.Unity;
using System.Collections;
using System.Collections.Generic;
using System;
using Cook2;

public class CollectionRewardPanel : BaseUIObject
{
    /// <summary>
    /// 演出時間.
    /// </summary>
    private const float AnimationTime = 0.2f;

    /// <summary>
    /// 報酬UI.
    /// </summary>
    public UICollectionReward CollectionReward;

    [Serializable]
    public class UICollectionReward
    {
        public Image TitleImage;
        public Image RubyImage;   
        public Text RewardText;
        public GameObject GameObject;

        public void SetText(int rubyCount)
        {
            // Fills template string 1010106 with two parameters: the ruby count as text and table
            // string 9070001.
            RewardText.text = StringUtility.ReplaceByParameter(Single.Table.GetString(1010106), new string[] { rubyCount.ToString(), Single.Table.GetString(9070001) });
        }

        public void SetVisible(bool visible) 
        {
            GameObject.SetActive(visible);
        }
    }

    /// <summary>
    /// 飛んでくるSkeletonグラフィック.
    /// </summary>
    public SkeletonGraphic SpineUI_Reward;

    /// <summary>
    /// 報酬の名前.
    /// </summary>
    public SkeletonGraphic SpineUI_Font;

    /// <summary>
    /// アニメの状態.
    /// </summary>
    public UIRewardState m_RewardState = Cook2.UIRewardState.fl_action_4;

    /// <summary>
    /// フォントの状態.
    /// </summary>
    public UIFontState m_FontState;

    /// <summary>
    /// 報酬の種類.
    /// </summary>
    public static RewardDescription m_RewardDesc = RewardDescription.RUBY;

    /// <summary>
    /// 画面全体のボタン
    /// </summary>
    public BaseUIButton ScreenButton;

    /// <summary>
    /// テキストコマンド デリシャスポイント
    /// </summary>
    public Text Text_Delicacy;

    /// <summary>
    /// テキストコマンド 経験値
    /// </summary>
    public Text Text_Exp;

    /// <summary>
    /// 背景のイメージ.
    /// </summary>
    public Image Image_Alpha;

    /// <summary>
    /// 画面を押した状態の確認.
    /// </summary>
    private ClickState ScreenClickState = ClickState.None;    

    /// <summary>
    /// 画面クリック状態
    /// </summary>
    private enum ClickState
    {
        None,                           //  押されていない状態
        Already_Click,                  //  押された状態
    }

    /// <summary>
    /// Checks that the reward effect skeleton can be loaded; a missing asset is logged only when
    /// SelectServerSetting.m_ShowLog is set.
    /// </summary>
    public override void Awake()
    {
        base.Awake();
        SkeletonDataAsset skeletonData_reward = Single.Resource.GetSkeleton("Effect/UI/Ef_reward");
        if (skeletonData_reward == null)
        {
            if (SelectServerSetting.m_ShowLog)
            {
                Debug.LogError("Not Found SkeletonDataAsset -> Effect/UI/Ef_reward");
            }
            return;
        }
    }

    /// <summary>
    /// 開く.
    /// </summary>
    /// <param name="goods">受取報酬</param>
    public void Open(GameProtocol.NTotalGoods goods)
    {
        this.gameObject.SetActive(true);

        //  テキストをセット
        CollectionReward.SetText(goods.Resource);

        //  報酬のUIは非表示
        CollectionReward.SetVisible(false);

        //  各ボタンの状態リセット 
        ScreenClickState = ClickState.None;
        // Reset on every Open because the enum member's name, here "fl_action_4", is passed to
        // Spine as the animation name.
        m_RewardState = Cook2.UIRewardState.fl_action_4;

        //  画面全体のボタンにイベントを追加
        PlayAnimation(m_RewardState.ToString(), false, Cook2.SpineUIKind.REWARD);
        // Close clears this listener with RemoveAllEventListener, so each Open should be paired
        // with a Close.
        ScreenButton.AddEventListener("selected", OnSelectedScreenButton);
    }

    /// <summary>
    /// 閉じる.
    /// </summary>
    public void Close()
    {
        ScreenButton.RemoveAllEventListener();
        RemoveAllEventListener();

        // Stops any scale tween still running on the reward box before the box is hidden.
        LeanTween.cancel(CollectionReward.GameObject);

        this.gameObject.SetActive(false);
        CollectionReward.SetVisible(false);
    }

    /// <summary>
    /// 画面を暗くする
    /// </summary>
    IEnumerator AlphaBGShaded(float _time, float _value)
    {
        // Started with (0, 0). Each frame applies alpha _value/255 and then sets _value to 200 *
        // elapsed / 0.4, so the background darkens linearly. For example, after 0.2 s _value is
        // 100 and the next alpha is about 0.39.
        while (_time < 0.4f)
        {
            //  背景の色をセット
            Image_Alpha.color = new Color(0f, 0f, 0f, _value/255);

            //  経過時間を算出
            _time += Time.deltaTime;
            _value = (200 * _time) / 0.4f;

            // On the frame the fade completes, the screen is marked as clicked so the next tap
            // closes the panel. The reward box then grows from scale 0 to 1 over 0.3 s with
            // easeOutBack, which overshoots slightly before settling.
            if (_time >= 0.4f)
            {
                ScreenClickState = ClickState.Already_Click;

                //  報酬のUIを見える状態
                CollectionReward.SetVisible(true);

                //  UIの拡大開始
                CollectionReward.GameObject.transform.localScale = Vector3.zero;
                LeanTween.scale(CollectionReward.GameObject, Vector3.one, 0.3f).setEase(LeanTweenType.easeOutBack);                  
            }

            // Waits one frame between fade steps.
            yield return null;
        }
    }

    /// <summary>
    /// アニメーションの開始.
    /// </summary>
    /// <param name="animationName">切り替える状態</param>
    /// <param name="_loop">ループするか</param>
    /// <param name="_kind">アニメーションさせるスケルトングラフィック</param>
    public void PlayAnimation(string animationName, bool _loop = false, SpineUIKind _kind = SpineUIKind.REWARD)
    {
        //  背景の初期化
        Image_Alpha.color = new Color(0f, 0f, 0f, 0f);
        // Both skeletons are hidden first, so only the kind chosen below becomes visible; an
        // unknown kind leaves both hidden.
        SpineUI_Reward.gameObject.SetActive(false);
        SpineUI_Font.gameObject.SetActive(false);

        //  入った値によってアニメーション開始
        switch (_kind)
        {
            case SpineUIKind.REWARD:
                // Initialize(true) rebuilds the skeleton, and ClearTracks drops any earlier
                // animation before track 0 is set.
                SpineUI_Reward.Initialize(true);
                SpineUI_Reward.AnimationState.ClearTracks();
                SpineUI_Reward.gameObject.SetActive(true);
                SpineUI_Reward.AnimationState.SetAnimation(0, animationName, _loop);
                // Only the REWARD kind starts the background fade and the reveal of the reward
                // box; FONT only plays its animation.
                StartCoroutine(AlphaBGShaded(0, 0));
                break;
            case SpineUIKind.FONT:
                SpineUI_Font.Initialize(true);
                SpineUI_Font.AnimationState.ClearTracks();
                SpineUI_Font.gameObject.SetActive(true);
                SpineUI_Font.AnimationState.SetAnimation(0, animationName, _loop);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// アニメーションの終わり.
    /// </summary>
    public void EndAnimation()
    {
        PlaySound();
    }

    /// <summary>
    /// 画面全体のボタンを押した時の処理
    /// </summary>
    /// <param name="_event">EventListener</param>
    private void OnSelectedScreenButton(BaseEvent _event)
    {
        //  ボタンの状態判定
        if(ScreenClickState == ClickState.Already_Click)
        {
            // Second tap, or any tap after the fade has finished.
            Close();
        }
        else
        {
            // First tap during the fade: records the click and plays the sound, while the
            // coroutine keeps running and still reveals the box.
            ScreenClickState = ClickState.Already_Click;
            EndAnimation();
        }   
    }

    /// <summary>
    /// サウンドの要求.
    /// </summary>
    public void PlaySound()
    {
        Single.Audio.PlayFX("ef_ui_06", false);
    }
}
