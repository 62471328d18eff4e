/*
 * Shows a tutorial hunter with a fixed tutorial challenge. OnOpen reads the challenge row keyed by
 * XMLScriptId and then the hunter row it points to. From those rows it sets up the looping hunter
 * animation, the speech bubble and the closing dialogue, and it hides the reward widgets.
 * SetSatisfySlider animates the satisfaction bar toward a new value. OnClose clears the window's
 * open-ended listeners.
 */
namespace Cook2.Tutorial {
using Cook2.Town;
using System;
using UnityEngine;
using UnityEngine.UI;

public class Tutorial_ChallengeHunterPanel : IWindowView
{
    public SpineUI Hunter;
    public Button ServeButton;
    public Button RecoveryButton;
    public Button RewardButton;
    public Text RecoveryCount;
    public Image RewardCount;
    public Slider SatisfySlider;
    public Text MaxSatisfy;
    public Text CurrentSatisfy;
    public Text RemainTime;
    public Text RankingIndex;
    public Text RankingScore;
    public Text RankingName;
    public Text TotalRankingIndex;
    public Text TotalRankingScore;
    public Text TotalRankingName;
    public GameObject Balloon;
    public Image BalloonImage;
    public Text HunterDialogue;
    /// <summary>
    /// Key for GetBasicChallengeInfo in OnOpen. It defaults to 1 and is hidden from the inspector,
    /// so any other value has to be set in code before the panel opens.
    /// </summary>
    [HideInInspector]
    public uint XMLScriptId = 1;

    protected override void OnInitialize()
    {
        base.OnInitialize();
    }

    protected override void OnOpen()
    {
        // The challenge row is read first because the hunter ID comes from it. A missing row
        // throws, so base.OnOpen is never reached.
        var basicChallengeInfo = Single.Table.GetBasicChallengeInfo(XMLScriptId);
        if (basicChallengeInfo == null) throw new Exception("[Tutorial_ChallengePanel - OnOpen]BasicChallengeInfo Is Null");

        var hunterInfo = Single.Table.GetHunterInfo(basicChallengeInfo.HunterID);
        if (hunterInfo == null) throw new Exception("[Tutorial_ChallengePanel - OnOpen]hunterInfo Is Null");

        Hunter.SetSpineObject(Single.Resource.GetSkeleton(hunterInfo.ResourcePathOfStart), 0.01f);
        // With raycastTarget off, the hunter graphic takes no pointer events and cannot block the
        // buttons.
        Hunter.graphic.raycastTarget = false;
        Hunter.PlayAnimation("fl_loop", null, null, false);

        RemainTime.text = Single.Table.GetString(1010148u);
        RewardButton.SetVisible(false);
        // The balloon stays hidden, but its sprite and text are filled now, so showing it later
        // only needs activation.
        Balloon.SetActive(false);
        BalloonImage.sprite = Single.Resource.GetSprite(hunterInfo.ResourceNameSpeechBubble);
        HunterDialogue.text = Single.Table.GetString(basicChallengeInfo.EndDescription);

        RewardCount.SetVisible(false);

        base.OnOpen();
    }

    protected override void OnClose()
    {
        // Removes every listener from onOpeneEnded, so callbacks added during this opening do not
        // carry over to the next one.
        window.onOpeneEnded.RemoveAllListeners();
        base.OnClose();
    }

    public void SetSatisfySlider(int value)
    {
        var currentValue = SatisfySlider.value;

        // Tweens from the slider's current value to the target over 0.5 s, after a 0.3 s delay.
        // The number text changes only when the tween completes. For example, going from 20 to 80
        // moves the bar between 0.3 s and 0.8 s, then the text reads "80". Slider clamps to its
        // own range, so the text shows the clamped value.
        LeanTween.value(gameObject, currentValue, value, 0.5f).setDelay(0.3f).setOnUpdate((float v) =>
        {
            SatisfySlider.value = v;
        }).setOnComplete(() =>
        {
            CurrentSatisfy.text = SatisfySlider.value.ToString();
        });
    }
}

} // namespace Cook2.Tutorial
