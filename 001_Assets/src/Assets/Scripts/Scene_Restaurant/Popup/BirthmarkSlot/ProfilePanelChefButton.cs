/*
 * Shows one chef as a pressable card in a profile list and reports taps and long presses to
 * listeners through dispatched events. SetContent stores a ChefInfo and calls RefreshUI. RefreshUI
 * fills the portrait, name, specialty badge, personality and talent icons from table lookups, then
 * draws a cover that marks where the chef is working. A pointer down starts a per-frame coroutine
 * that measures how long the button is held. Releasing early dispatches "selected", while holding
 * past one second fires OnPointerLongPress from inside the coroutine. When the chef is at a timed
 * location, updateTimer redraws the remaining time and reschedules itself every second by name.
 */
using Cook2;
using static Single;
using Cook2Network;

using System;
using System.Collections;
using System.Collections.Generic;

using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

using GameProtocol;
using Spine.Unity;

public class ProfilePanelChefButton : BaseContent,
IPointerDownHandler,
IPointerUpHandler,
IPointerExitHandler
{
    /// <summary>
    /// Chef whose data is drawn; SetContent replaces it, and RefreshUI and updateTimer read it on
    /// every call. When it is null, RefreshUI stops after clearing the specialty badges.
    /// </summary>
    public ChefInfo m_ChefInfo = null;

    // UI
    public Text Text_Chef_Name;
    public SkeletonGraphic Character_Object;
    public Image Character_Image;

    public GameObject[] Level_Object_List;
    public Text Text_Chef_Level;
    public Text Text_Chef_Max_Level;

    public Image[] Image_Specialty_List;

    public Image Image_Cover;
    public Image[] Image_Working;
    public Text Text_Working;
    public Text Text_Time;

    public Image Image_Personality;
    public Image Image_Talent_1;
    public Image Image_Talent_2;

    /// <summary>
    /// Time.time of the last press. OnPointerUp subtracts it to classify the release, and
    /// OnPointerLongPress zeroes it.
    /// </summary>
    private float TimePressStarted;
    /// <summary>
    /// Blocks a second OnPointerDown while a press is in progress and gates the coroutine's timing
    /// checks.
    /// </summary>
    private bool IsPointerDown;
    /// <summary>
    /// Set on the frame the hold passes one second so the long press fires once; OnPointerLongPress
    /// clears it again at once.
    /// </summary>
    private bool LongPressTriggered;
    private Coroutine m_UpdateCoroutine;

    /// <summary>
    /// Stops the hold-timing coroutine and drops the handle. Exit and up both call this, so the
    /// second call finds null and does nothing.
    /// </summary>
    private void StopUpdateCoroutine()
    {
        if (m_UpdateCoroutine != null)
        {
            StopCoroutine(m_UpdateCoroutine);
            m_UpdateCoroutine = null;
        }
    }

    #region Initialize

    public override void Awake()
    {
        base.Awake();

        // The max-level label never changes, so it is filled once here. Concatenating with
        // string.Empty turns the int into its decimal text.
        Text_Chef_Max_Level.text = string.Empty + 15;
    }

    #endregion

    #region Button Event

    public void OnPointerDown(PointerEventData eventData)
    {
        // A repeated down without an up would start a second coroutine and overwrite
        // m_UpdateCoroutine, leaving the first one running with no handle to stop it.
        if (IsPointerDown == true)
            return;

        TimePressStarted = Time.time;
        IsPointerDown = true;
        LongPressTriggered = false;

        DispatchEvent(new ButtonEvent("button down", gameObject));

        m_UpdateCoroutine = StartCoroutine(CoroutineUpdate());
        // Shrinks to the press scale over 0.1 s; exit, up and long press each tween back to
        // Vector3.one.
        LeanTween.scale(gameObject, Constants.BUTTON_PRESS_SCALE, 0.1f).setEase(LeanTweenType.easeInBack);
    }
    public void OnPointerExit(PointerEventData eventData)
    {
        IsPointerDown = false;
        LongPressTriggered = false;

        // Exit ends the hold without resetting TimePressStarted. If an up still reaches this
        // object, OnPointerUp measures from the original press and can still dispatch "selected".
        DispatchEvent(new ButtonEvent("button exit", gameObject));
        StopUpdateCoroutine();
        LeanTween.scale(gameObject, Vector3.one, 0.1f).setEase(LeanTweenType.easeOutBack);
    }
    public void OnPointerUp(PointerEventData eventData)
    {
        IsPointerDown = false;
        LongPressTriggered = false;
        DispatchEvent(new ButtonEvent("button up", gameObject));

        // Example: down at 10.0 s and up at 10.4 s gives 0.4, which lies inside [0.05, 1), so
        // "selected" is sent. A release under 0.05 s, or at 1 s or later, sends only "button up".
        float pressTime = Time.time - TimePressStarted;

        if (pressTime >= 0.05f && pressTime < 1f)
        {
            Single.UIGlobal.ShowLongPressSpineUI(false, Vector3.zero); // 롱프레스 UI 출력 중이라면, hide
            DispatchEvent(new BaseEvent("selected", gameObject));
        }

        StopUpdateCoroutine();
        LeanTween.scale(gameObject, Vector3.one, 0.1f).setEase(LeanTweenType.easeOutBack);
    }
    /// <summary>
    /// Ends the hold as if released, sending "button up" before "longpress" so listeners see the
    /// normal release first. Zeroing TimePressStarted makes a later OnPointerUp compute pressTime
    /// as the whole Time.time. By then that is over one second, so no "selected" follows a long
    /// press.
    /// </summary>
    public void OnPointerLongPress()
    {
        IsPointerDown = false;
        LongPressTriggered = false;
        TimePressStarted = 0f;

        DispatchEvent(new ButtonEvent("button up", gameObject));

        DispatchEvent(new ButtonEvent("longpress", gameObject));

        StopUpdateCoroutine();
        LeanTween.scale(gameObject, Vector3.one, 0.1f).setEase(LeanTweenType.easeOutBack);
    }
    /// <summary>
    /// Runs every frame while the button is held. After 0.1 s it shows the shared long-press
    /// animation at this button, and after 1 s it fires the long press. Example: a down at 5.0 s
    /// shows the animation from about 5.1 s and triggers around 6.0 s. The loop never ends itself;
    /// StopUpdateCoroutine ends it.
    /// </summary>
    IEnumerator CoroutineUpdate()
    {
        while (true)
        {
            if (IsPointerDown == true && LongPressTriggered == false)
            {
                if (Time.time - TimePressStarted > 0.1f)
                {
                    // Called again on every frame past 0.1 s, each time with the button's current
                    // position.
                    Single.UIGlobal.ShowLongPressSpineUI(true, transform.position);
                }

                if (Time.time - TimePressStarted > 1f)
                {
                    LongPressTriggered = true;
                    Single.UIGlobal.ShowLongPressSpineUI(false, Vector3.zero); // 롱프레스 작동하는 구간이라면 무조건 hide
                    OnPointerLongPress();
                }
            }

            yield return null;
        }
    }

    #endregion

    #region Common Function
    /// <summary>
    /// Maps the six plantation tags to their specialty icon sprites. Any other tag, such as Heart,
    /// gives null, so callers must handle a missing sprite.
    /// </summary>
    private Sprite GetSpecialtySprite(PlantationTag specialty)
    {
        switch (specialty)
        {
            case PlantationTag.Farm:
                return Resource.GetSprite("icon_specialty0_farm");

            case PlantationTag.Ranch:
                return Resource.GetSprite("icon_specialty0_ranch");

            case PlantationTag.Fishing:
                return Resource.GetSprite("icon_specialty0_fishing");

            case PlantationTag.Forest:
                return Resource.GetSprite("icon_specialty0_forest");

            case PlantationTag.Mine:
                return Resource.GetSprite("icon_specialty0_mine");

            case PlantationTag.Academy:
                return Resource.GetSprite("icon_specialty0_academy");
            default:
                return null;
        }
    }
    #endregion

    /// <summary>
    /// Stores the chef and redraws at once; there is no way to set data without a full refresh.
    /// </summary>
    public void SetContent(ChefInfo data)
    {
        m_ChefInfo = data;

        RefreshUI();
    }

#region UI
    /// <summary>
    /// Rebuilds the card from m_ChefInfo and table lookups, hiding each group first so nothing from
    /// a previous chef stays visible. The order matters: level objects and specialty badges are
    /// cleared before the null check. A null chef therefore leaves them hidden, while the portrait,
    /// cover and talent icons keep whatever they showed before.
    /// </summary>
    public void RefreshUI()
    {
        // Default Page를 보여줌
        if (Level_Object_List != null)
        {
            for (int i = 0; i < Level_Object_List.Length; ++i)
            {
                Level_Object_List[i].SetActive(false);
            }
        }

        // A null chef or a table row with CharacterID 0 both count as unknown. The portrait then
        // stays unchanged, and a log line is written only when logging is on.
        var characterInfo = m_ChefInfo == null ? null : Table.GetCharacterInfo(m_ChefInfo.CharacterId);
        if (characterInfo == null || characterInfo.CharacterID == 0)
        {
            if (SelectServerSetting.m_ShowLog == true && m_ChefInfo != null)
            {
                Debug.Log("CCharacterInfo is NULL - " + m_ChefInfo.CharacterId);
            }
        }
        else
        {
            // Portrait sprites are named by id; for example, CharacterID 1203 loads "Icon_1203".
            string iconName = "Icon_" + characterInfo.CharacterID;
            Character_Image.sprite = Resource.GetSprite(iconName);
        }

        // The name is set from any non-null row, even one whose CharacterID is 0.
        if (characterInfo != null)
        {
            Text_Chef_Name.text = Table.GetString(characterInfo.NameIndex);
        }

        //Specialty
        if (Image_Specialty_List != null)
        {
            for (int i = 0; i < Image_Specialty_List.Length; ++i)
            {
                Image_Specialty_List[i].gameObject.SetActive(false);
            }
        }

        // Tags not listed in the switch keep index 0 and so show the first badge.
        int specialtyIndex = 0;
        if (m_ChefInfo == null)
        {
            return;
        }
        switch (m_ChefInfo.specialty)
        {
            case PlantationTag.Farm:
                {
                    specialtyIndex = 0;
                }
                break;
            case PlantationTag.Ranch:
                {
                    specialtyIndex = 1;
                }
                break;
            case PlantationTag.Fishing:
                {
                    specialtyIndex = 2;
                }
                break;
            case PlantationTag.Forest:
                {
                    specialtyIndex = 3;
                }
                break;
            case PlantationTag.Mine:
                {
                    specialtyIndex = 4;
                }
                break;
            case PlantationTag.Academy:
                {
                    specialtyIndex = 5;
                }
                break;
            case PlantationTag.Heart:
                {
                    specialtyIndex = 6;
                }
                break;
        }

        // The index is checked against the array length, so with six badge images a Heart chef
        // (index 6) shows none.
        if (Image_Specialty_List != null && specialtyIndex < Image_Specialty_List.Length)
        {
            Image_Specialty_List[specialtyIndex].gameObject.SetActive(true);
        }

        //Personality image
        ChefPersonalityData chefPersonalityData = Table.GetChefPersonalityData(m_ChefInfo.personalityID);
        if(chefPersonalityData == null)
        {
            Image_Personality.gameObject.SetActive(false);
        }
        else
        {
            Image_Personality.gameObject.SetActive(true);
            Image_Personality.sprite = Resource.GetSprite(chefPersonalityData.resourceName);
        }

        //Talent Image
        ChefTalentData chefTalentData = Table.GetChefTalentData(m_ChefInfo.talentID);
        if(chefTalentData == null)
        {
            Image_Talent_1.gameObject.SetActive(false);
        }
        else
        {
            Image_Talent_1.gameObject.SetActive(true);
            Image_Talent_1.sprite = Resource.GetSprite(chefTalentData.resourceName);
        }

        //ExtendTalent Image
        ChefTalentData chefExtendTalentData = Table.GetChefTalentData(m_ChefInfo.ChefExtendTalent);
        // The lookup result counts only when its id is positive and equals the requested id. A
        // zero talent id, or a row with a different id, hides the second talent icon.
        if (chefExtendTalentData.id > 0 && chefExtendTalentData.id == m_ChefInfo.ChefExtendTalent)
        {
            Image_Talent_2.gameObject.SetActive(true);
            Image_Talent_2.sprite = Resource.GetSprite(chefExtendTalentData.resourceName);
        }
        else
        {
            Image_Talent_2.gameObject.SetActive(false);
        }

        const string cookTextColor = "<color=#FEED7EFF>";
        const string farmTextColor = "<color=#FC7E6BFF>";
        const string fishTextColor = "<color=#FFA270FF>";
        const string forestTextColor = "<color=#7AEDF7FF>";
        const string mineTextColor = "<color=#86EDA8FF>";
        const string ranchTextColor = "<color=#B4C8B5FF>";
        const string academyTextColor = "<color=#c75effff>";
        // Index 0 is the colour used for floor work; the other entries are referenced by name in
        // the switch below.
        string[] textColorList = new string[7] { cookTextColor, farmTextColor, fishTextColor, forestTextColor, mineTextColor, ranchTextColor, academyTextColor };

        if (Image_Cover != null)
        {
            if (Image_Working != null)
            {
                // All working images are hidden first so that only the one for the current
                // location ends up visible.
                for (int i = 0; i < Image_Working.Length; ++i)
                {
                    Image_Working[i].gameObject.SetActive(false);
                }
            }

            CharacterLocation characterLocation = (CharacterLocation)m_ChefInfo.ChefLocation;
            // Inventory means the chef is idle, so no cover is drawn.
            if (characterLocation == CharacterLocation.Inventory)
            {
                Image_Cover.gameObject.SetActive(false);
            }
            else if (characterLocation >= CharacterLocation.Floor1 && characterLocation <= CharacterLocation.Fishing)
            {
                // Any location whose enum value lies between Floor1 and Fishing inclusive lands
                // here, before the switch below is reached. It shows working image 0 and no timer.
                Image_Cover.gameObject.SetActive(true);
                if (Image_Working != null && Image_Working.Length > 0)
                {
                    Image_Working[0].gameObject.SetActive(true);
                }
                Text_Working.gameObject.SetActive(true);
                string text = textColorList[0] + Table.GetString(4070008) + "</color>";
                Text_Working.text = text;
                Text_Time.gameObject.SetActive(false);
            }
            else
            {
                // specializationStamp picks the Image_Working entry for the location, 1 to 6.
                // isDisPlay stays false only in the default case, which leaves the cover hidden.
                int specializationStamp = 0;
                bool isDisPlay = false;
                switch (characterLocation)
                {
                    case CharacterLocation.Farm:
                        {
                            Text_Working.text = farmTextColor + Table.GetString(4070009) + "</color>";
                            isDisPlay = true;
                            specializationStamp = 1;
                        }
                        break;
                    case CharacterLocation.Pasture:
                        {
                            Text_Working.text = fishTextColor + Table.GetString(4070010) + "</color>";
                            isDisPlay = true;
                            specializationStamp = 2;
                        }
                        break;
                    case CharacterLocation.Fishing:
                        {
                            Text_Working.text = forestTextColor + Table.GetString(4070011) + "</color>";
                            isDisPlay = true;
                            specializationStamp = 3;
                        }
                        break;
                    case CharacterLocation.Forest:
                        {
                            Text_Working.text = mineTextColor + Table.GetString(4070012) + "</color>";
                            isDisPlay = true;
                            specializationStamp = 4;
                        }
                        break;
                    case CharacterLocation.Mine:
                        {
                            Text_Working.text = ranchTextColor + Table.GetString(4070013) + "</color>";
                            isDisPlay = true;
                            specializationStamp = 5;
                        }
                        break;
                    case CharacterLocation.Store:
                        {
                            Text_Working.text = academyTextColor + "Academy" + "</color>";
                            isDisPlay = true;
                            specializationStamp = 6;
                        }
                        break;
                    default:
                        {
                            Image_Cover.gameObject.SetActive(false);
                        }
                        break;
                }

                if (isDisPlay)
                {
                    Image_Cover.gameObject.SetActive(true);
                    // A stamp past the end of Image_Working shows the cover and text without an
                    // image.
                    if (specializationStamp < Image_Working.Length)
                    {
                        Image_Working[specializationStamp].gameObject.SetActive(true);
                    }
                    Text_Working.gameObject.SetActive(true);
                    if (characterLocation == CharacterLocation.Fishing)
                    {
                        Text_Time.gameObject.SetActive(false);
                    }
                    else
                    {
                        Text_Time.gameObject.SetActive(true);
                        // Starts the once-a-second countdown for this location.
                        updateTimer();
                    }
                }
            }
        }
    }

    /// <summary>
    /// Shows the time left until PlantingEndTimeTicks and calls itself again one second later
    /// through Invoke. Invoke finds the method by name, so renaming it breaks the loop. Remaining
    /// ticks below zero are clamped. Once the end has passed, the table string replaces the
    /// countdown while the rescheduling continues.
    /// </summary>
    public void updateTimer()
    {
        long tickTime = m_ChefInfo.PlantingEndTimeTicks - ServerTime.Now.Ticks;
        if (tickTime < 0)
            tickTime = 0;
        // Building a DateTime from the remaining ticks turns the duration into clock fields: 2 h 5
        // min 9 s left prints "02:05:09". Hour is the hour of the day, so 26 h left also prints as
        // 02.
        DateTime dateTime = new DateTime(tickTime);
        if (m_ChefInfo.PlantingEndTimeTicks > ServerTime.Now.Ticks)
            Text_Time.text = string.Format("{0:00}:{1:00}:{2:00}", dateTime.Hour, dateTime.Minute, dateTime.Second);
        else
            Text_Time.text = Table.GetString(4070014);
        this.Invoke("updateTimer", 1f);
    }
#endregion

    private void OnDisable()
    {
    }
}
