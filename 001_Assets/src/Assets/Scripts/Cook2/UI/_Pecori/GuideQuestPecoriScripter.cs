/*
 * Slides a guide character into view with a speech tooltip that types out a script one character
 * at a time, in pages of up to 60 characters with a line break every 15. SetScriptrtInfo must run
 * first to store the script, the placement for the requested direction and an optional block
 * button. BringIn then tweens the character in and starts the paging coroutine. The block button
 * carries the player's input: a press while a page types fills the rest of that page at once, and
 * a press after a page ends starts the next page. When the script is exhausted, an opened event is
 * dispatched.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using Cook2;
using UnityEngine.UI;

public class GuideQuestPecoriScripter : BaseUIObject, IBringIn, IDismiss
{
    public Sprite Sprite_Common; 
    public Image Image_Pecori;
    public Image Image_Tooltip;
    public Text Text_Script;
    public SpineUI Spine_Effect_Click;
	
    /// <summary>
    /// Per-direction positions set in the inspector; the first entry matching the requested
    /// direction is used.
    /// </summary>
    public DirectionInfo[] DirectionInfoList;

    /// <summary>
    /// Characters per line and per page, so a full page is four lines of fifteen.
    /// </summary>
    private const int SPELLING_COUNT_PER_LINE = 15;
    private const int SPELLING_COUNT_PER_PAGE = 60;
    private const LeanTweenType TWEEN_TYPE = LeanTweenType.easeOutBack;

    private const float TIME_BRINGIN_PECORI = 0.75f;
    private const float TIME_SCRIPT_PER_PAGE = 3.0f;
    private const float TIME_SCRIPT_BY_PAGING = 0.6f;
    private const float TIME_SCRIPT_BY_READING = 0.03f;

    public Vector2 AddPosition_Script;

    private int m_currentSpellingIndex;
    private string m_script;
    private DirectionInfo m_directionInfo;
    private BaseUIButton m_blockButton;

    /// <summary>
    /// Set by a block-button press during typing; the typing loop reads it to jump to the end of
    /// the page.
    /// </summary>
    private bool bskip = false;

    public void SetScriptrtInfo(string _pecoriResourceName, ObjectDirection _direction, string _script, BaseUIButton _blockButton)
    {
        // Resets reading to the start of the script. If no entry matches the direction,
        // m_directionInfo keeps the Empty direction and BringIn does nothing.
        m_currentSpellingIndex = 0;
        m_script = _script;
        m_directionInfo = new DirectionInfo();
        for (int iotter = 0; iotter < DirectionInfoList.Length; iotter++)
        {
            if (DirectionInfoList[iotter].Direction.Equals(_direction))
            {
                // A new copy, so later changes through m_directionInfo do not alter the inspector
                // entry.
                m_directionInfo = DirectionInfoList[iotter].Clone();
                break;
            }
        }

        m_blockButton = _blockButton;
    }

    public void BringIn(Action _onClose = null)
    {
        // Nothing is shown without a matched direction and a non-empty script.
        if (m_directionInfo.Direction.Equals(ObjectDirection.Empty) || string.IsNullOrEmpty(m_script))
        {
            return;
        }

        // SetVisible(true) activates every child, so each one is hidden again and only the
        // character is revealed first.
        SetVisible(true);
        Image_Pecori.gameObject.SetActive(false);
        Image_Tooltip.gameObject.SetActive(false);
        Text_Script.gameObject.SetActive(false);
        Spine_Effect_Click.gameObject.SetActive(false);

        // Right-facing directions mirror the character and tooltip with a 180 degree Y rotation;
        // left-facing directions reset that rotation.
        switch(m_directionInfo.Direction)
        {
            case ObjectDirection.Front_Left:
            case ObjectDirection.Rear_Left:
                Image_Pecori.transform.rotation = Quaternion.Euler(0.0f, 0.0f, 0.0f);
                Image_Tooltip.transform.rotation = Quaternion.Euler(0.0f, 0.0f, 0.0f);                
                break;
            case ObjectDirection.Front_Right:
            case ObjectDirection.Rear_Right:
                Image_Pecori.transform.rotation = Quaternion.Euler(0.0f, 180.0f, 0.0f);
                Image_Tooltip.transform.rotation = Quaternion.Euler(0.0f, 180.0f, 0.0f);
                break; 
        }

        // Starts the character at the direction's hidden position while keeping its z.
        var tempVec3 = Image_Pecori.transform.localPosition;
        tempVec3.x = m_directionInfo.DisablePosition.x;
        tempVec3.y = m_directionInfo.DisablePosition.y;
        Image_Pecori.transform.localPosition = tempVec3;
        Image_Pecori.gameObject.SetActive(true);

        // After a 0.75 second ease-out-back tween to the visible position, the tooltip is placed
        // at the character plus AddPosition_Script, the text 20 units below it, and the first page
        // starts.
        LeanTween.moveLocal(
            Image_Pecori.gameObject,
            m_directionInfo.VisiblePosition,
            GuideQuestPecoriScripter.TIME_BRINGIN_PECORI
        ).setEase(TWEEN_TYPE).setOnComplete(() =>
        {
            tempVec3 = Image_Tooltip.transform.localPosition;
            tempVec3.x = Image_Pecori.transform.localPosition.x + AddPosition_Script.x;                
            tempVec3.y = Image_Pecori.transform.localPosition.y + AddPosition_Script.y;
            Image_Tooltip.transform.localPosition = tempVec3;
            Text_Script.transform.localPosition = tempVec3 + new Vector3(0.0f, -20.0f, 0.0f);
            Text_Script.text = string.Empty;
            Image_Tooltip.gameObject.SetActive(true);
            Text_Script.gameObject.SetActive(true);
            StartCoroutine(this.processScriptByPage());            
        });        
    }

    public void Dismiss()
    {
        this.SetVisible(false);
    }

    public override void Awake()
    {
        base.Awake();
        this.SetVisible(false);
    }

    public override void SetVisible(bool _visible)
    {
        base.SetVisible(_visible);
        Image_Pecori.gameObject.SetActive(_visible);
        Image_Tooltip.gameObject.SetActive(_visible);
        Text_Script.gameObject.SetActive(_visible);
        Spine_Effect_Click.gameObject.SetActive(_visible);
    }

    private IEnumerator processScriptByPage()
    {
        // The skip listener is added at the start of each page; the HasEventListener check stops a
        // second copy being attached.
        if (m_blockButton != null && !m_blockButton.HasEventListener("selected", this.onSkipBlockButton))
        {
            bskip = false;
            m_blockButton.AddEventListener("selected", this.onSkipBlockButton);
        }

        if (string.IsNullOrEmpty(m_script))
        {
            yield break;
        }

        int maxIndex = GuideQuestPecoriScripter.SPELLING_COUNT_PER_PAGE;
        int index = 0;

        int _tempindex = m_currentSpellingIndex;

        // The last page is shorter: with an 80-character script and 60 already shown, maxIndex
        // becomes 20.
        if (m_script.Length - m_currentSpellingIndex < GuideQuestPecoriScripter.SPELLING_COUNT_PER_PAGE)
        {
            maxIndex = m_script.Length - m_currentSpellingIndex;
        }

        string script = string.Empty;

        while (index < maxIndex)
        {
            // A newline is inserted whenever the absolute script index reaches a multiple of 15
            // inside a page. Pages begin on multiples of 60, so the breaks line up with
            // 15-character rows.
            if (0 < index && m_currentSpellingIndex % GuideQuestPecoriScripter.SPELLING_COUNT_PER_LINE == 0)
            {
                script = script + '\n';
            }

            if (m_currentSpellingIndex < m_script.Length)
            {
                script = script + m_script[m_currentSpellingIndex];
            }

            Text_Script.text = script;
            // On skip, the whole page is rebuilt from its start index with the same 15-character
            // breaks, the index jumps to the page end, and typing stops.
            if (bskip)
            {
                string _tempskipscript = m_script.Substring(_tempindex, maxIndex);
                int _length = _tempskipscript.Length;
                string _skipscript = string.Empty;
                for (int i = 0; i < _length; ++i)
                {
                    if (0 < i && i % GuideQuestPecoriScripter.SPELLING_COUNT_PER_LINE == 0)
                    {
                        _skipscript = _skipscript + '\n';
                    }

                    _skipscript = _skipscript + _tempskipscript.Substring(i, 1);
                }
                
                Text_Script.text = _skipscript;
                m_currentSpellingIndex = _tempindex + maxIndex;
                m_blockButton.RemoveEventListener("selected", this.onSkipBlockButton);
                bskip = false;
                break;
            }
            
            // About 0.03 seconds per character, so a full 60-character page takes roughly 1.8
            // seconds.
            yield return new WaitForSeconds(GuideQuestPecoriScripter.TIME_SCRIPT_BY_READING);

            m_currentSpellingIndex++;
            index++;
        }

        yield return new WaitForSeconds(GuideQuestPecoriScripter.TIME_SCRIPT_BY_PAGING);

        string clickEffectAniName = "rl_loop";
        Vector3 effectClickLocalPos = Spine_Effect_Click.transform.localPosition;

        // The click prompt is placed half the tooltip's width to the right for left-facing
        // directions and to the left for right-facing ones, and half its height below the
        // tooltip's position.
        switch(m_directionInfo.Direction)
        {
            case ObjectDirection.Front_Left:
            case ObjectDirection.Rear_Left:
                clickEffectAniName = "rl_loop";

                effectClickLocalPos.x = Image_Tooltip.transform.localPosition.x + Image_Tooltip.rectTransform.sizeDelta.x * 0.5f;

                break;
            case ObjectDirection.Front_Right:
            case ObjectDirection.Rear_Right:
                clickEffectAniName = "rr_loop";

                effectClickLocalPos.x = Image_Tooltip.transform.localPosition.x - Image_Tooltip.rectTransform.sizeDelta.x * 0.5f;
                break;
        }

        effectClickLocalPos.y = Image_Tooltip.transform.localPosition.y - Image_Tooltip.rectTransform.sizeDelta.y * 0.5f;

        Spine_Effect_Click.transform.localPosition = effectClickLocalPos;

        Spine_Effect_Click.gameObject.SetActive(true);
        Spine_Effect_Click.PlayAnimationLoop(clickEffectAniName, onStart: null, onEnd: null);

        // Reaching the end of the script dispatches opened. Otherwise, the skip listener is
        // swapped for the next-page listener.
        if (m_script.Length <= m_currentSpellingIndex)
        {
            this.DispatchEvent(new global::BaseEvent("opened", this));
        }
        else if (m_blockButton != null && !m_blockButton.HasEventListener("selected", this.onSelectedBlockButton))
        {
            m_blockButton.RemoveEventListener("selected", this.onSkipBlockButton);
            bskip = false;
            m_blockButton.AddEventListener("selected", this.onSelectedBlockButton);
        }
    }

    /// <summary>
    /// Detaches itself so that one press triggers one skip.
    /// </summary>
    private void onSkipBlockButton(BaseEvent _event)
    {
        m_blockButton.RemoveEventListener("selected", this.onSkipBlockButton);
        this.bskip = true;
    }

    /// <summary>
    /// Advances to the next page: hides the click prompt and restarts the coroutine, which re-adds
    /// the skip listener.
    /// </summary>
    private void onSelectedBlockButton(BaseEvent _event)
    {
        bskip = false;
        m_blockButton.RemoveEventListener("selected", this.onSelectedBlockButton);

        if (Spine_Effect_Click.gameObject.activeInHierarchy)
        {
            Spine_Effect_Click.gameObject.SetActive(false);
        }

        StartCoroutine(this.processScriptByPage());
    } 
}

/// <summary>
/// Serializable placement data for one facing direction: the off-screen start and on-screen end of
/// the character tween. It defaults to Empty, which BringIn treats as no match.
/// </summary>
[Serializable]
public class DirectionInfo
{
    public ObjectDirection Direction;
    public Vector2 DisablePosition;
    public Vector2 VisiblePosition;

    public DirectionInfo()
    {
        this.Direction = ObjectDirection.Empty;
        this.DisablePosition = new Vector2(0.0f, 0.0f);
        this.VisiblePosition = new Vector2(0.0f, 0.0f);
    }

    public DirectionInfo Clone()
    {
        DirectionInfo clone = new DirectionInfo();
        clone.Direction = Direction;
        clone.DisablePosition = DisablePosition;
        clone.VisiblePosition = VisiblePosition;
        return clone;
    }
}
