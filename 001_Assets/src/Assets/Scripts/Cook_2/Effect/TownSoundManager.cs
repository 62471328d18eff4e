/*
 * Maps town events to audio clip keys and hands them to Single.Audio. Background music goes
 * through PlayBGM, and interface and plantation sounds go through PlayFX, with matching StopFX
 * calls for the toast, mixer and waffle sounds. The class holds no state of its own, so each
 * method is a single call. Stopping a sound depends on passing the same key that started it.
 * TownSoundPlayer, TownUIExitButtons and AcademyController_MixerEffect all reach this class
 * through Single.TownSound.
 */
using Cook2;

public class TownSoundManager : CKSingleton<TownSoundManager>
{
    #region Unity
    //-------------------------------------------------------------------------
    #endregion

    #region PublicVar

    #endregion

    #region PrivateVar

    #endregion

    #region PublicFunc
    //-------------------------------------------------------------------------
    public override void OnInitialize()
    {
    }

    //-------------------------------------------------------------------------
    public override void OnFinalize()
    {
    }

    /// <summary>
    /// 마을 메인 배경음을 재생합니다.
    /// </summary>
    public void PlayMainBGM()
    {
        Single.Audio.PlayBGM("bgm_town_01", true, 1.0f);
    }

    /// <summary>
    /// 아카데미 배경음을 재생합니다.
    /// </summary>
    public void PlayAcademyBGM()
    {
        Single.Audio.PlayBGM("bgm_town_07", true, 1.0f);
    }

    /// <summary>
    /// 상점 배경음을 재생합니다.
    /// </summary>
    public void PlayShopBGM()
    {
        Single.Audio.PlayBGM("bgm_town_08", true, 1.0f);
    }

    /// <summary>
    /// 요리나라 배경음을 재생합니다.
    /// </summary>
    public void PlayPlantationBGM(PlantationTag plantation)
    {
        // Only the five listed PlantationTag values have a track. Any other value falls through
        // the switch without calling PlayBGM, so this method changes no music for it.
        switch(plantation)
        {
        case PlantationTag.Farm:
            Single.Audio.PlayBGM("bgm_town_02", true, 1.0f);
            break;
        case PlantationTag.Ranch:
            Single.Audio.PlayBGM("bgm_town_03", true, 1.0f);
            break;
        case PlantationTag.Fishing:
            Single.Audio.PlayBGM("bgm_town_04", true, 1.0f);
            break;
        case PlantationTag.Forest:
            Single.Audio.PlayBGM("bgm_town_05", true, 1.0f);
            break;
        case PlantationTag.Mine:
            Single.Audio.PlayBGM("bgm_town_06", true, 1.0f);
            break;
        }
    }

    #region Button
    //-------------------------------------------------------------------------
    public void PlaySFX_ButtonClick()
    {
        // Every effect method in this class passes false and string.Empty as the last two PlayFX
        // arguments. StopFX likewise receives string.Empty alongside the key.
        Single.Audio.PlayFX("ef_ui_01", false, string.Empty);
    }

    //-------------------------------------------------------------------------
    public void PlaySFX_Open()
    {
        Single.Audio.PlayFX("ef_ui_02", false, string.Empty);
    }

    //-------------------------------------------------------------------------
    public void PlaySFX_Close()
    {
        Single.Audio.PlayFX("ef_ui_03", false, string.Empty);
    }

    //-------------------------------------------------------------------------
    public void PlaySFX_UseRuby()
    {
        Single.Audio.PlayFX("ef_ui_04", false, string.Empty);
    }
    
    //-------------------------------------------------------------------------
    public void PlaySFX_LevelUp()
    {
        Single.Audio.PlayFX("ef_ui_05", false, string.Empty);
    }

    //-------------------------------------------------------------------------
    public void PlaySFX_Reward()
    {
        Single.Audio.PlayFX("ef_ui_06", false, string.Empty);
    }

    #endregion

    #region Plantation
    public void PlaySFX_ToastStart()
    {
        Single.Audio.PlayFX("ef_ui_13_1", false, string.Empty);
    }

    public void PlaySFX_ToastLeverDown()
    {
        Single.Audio.PlayFX("ef_ui_13_2", false, string.Empty);
    }

    public void PlaySFX_ToastInsertMain()
    {
        Single.Audio.PlayFX("ef_ui_13_3", false, string.Empty);
    }

    public void PlaySFX_ToastComplete()
    {
        // ef_ui_18_1 is shared by the toast-complete, waffle-complete and mixer-success methods.
        // Editing the key here changes only the toast sound, because the other two methods name it
        // separately.
        Single.Audio.PlayFX("ef_ui_18_1", false, string.Empty);
    }

    public void PlaySFX_ToastInsertSub()
    {
        Single.Audio.PlayFX("ef_ui_13_5", false, string.Empty);
    }

    /// <summary>
    /// Stops the start, lever, main-insert and sub-insert toast keys, using the same names that
    /// were used to play them. The ef_ui_18_1 completion sound is not stopped here.
    /// </summary>
    public void StopSFX_Toast()
    {
        Single.Audio.StopFX("ef_ui_13_1", string.Empty);
        Single.Audio.StopFX("ef_ui_13_2", string.Empty);
        Single.Audio.StopFX("ef_ui_13_3", string.Empty);
        Single.Audio.StopFX("ef_ui_13_5", string.Empty);
    }

    public void PlaySFX_Mixer()
    {
        Single.Audio.PlayFX("ef_ui_14", false, string.Empty);
    }

    /// <summary>
    /// StopSFX_Mixer must be given the exact key that PlaySFX_Mixer used.
    /// AcademyController_MixerEffect calls it both when its timeline ends and when the sequence is
    /// skipped.
    /// </summary>
    public void StopSFX_Mixer()
    {
        Single.Audio.StopFX("ef_ui_14", string.Empty);
    }

    public void PlaySFX_Waffle()
    {
        Single.Audio.PlayFX("ef_ui_15", false, string.Empty);
    }

    public void StopSFX_Waffle()
    {
        Single.Audio.StopFX("ef_ui_15", string.Empty);
    }

    public void PlaySFX_WaffleComplete()
    {
        Single.Audio.PlayFX("ef_ui_18_1", false, string.Empty);
    }

    public void PlaySFX_MixerSuccess()
    {
        Single.Audio.PlayFX("ef_ui_18_1", false, string.Empty);
    }

    public void PlaySFX_MixerFail()
    {
        Single.Audio.PlayFX("ef_ui_18_2", false, string.Empty);
    }

    /// <summary>
    /// AcademyController_MixerEffect uses this sound for any synthesis result that is neither Fail
    /// nor Success.
    /// </summary>
    public void PlaySFX_MixerJackpot()
    {
        Single.Audio.PlayFX("ef_ui_18_3", false, string.Empty);
    }

    /// <summary>
    /// TownSoundPlayer calls this method and the planting methods by their exact PLaySFX_ spelling,
    /// so renaming one here means renaming the forwarding call there too.
    /// </summary>
    public void PLaySFX_PlantationOpen()
    {
        Single.Audio.PlayFX("ef_ui_19", false, string.Empty);
    }

    public void PLaySFX_PlantingFarm()
    {
        Single.Audio.PlayFX("ef_ui_20", false, string.Empty);
    }

    public void PLaySFX_PlantingRanch()
    {
        Single.Audio.PlayFX("ef_ui_21", false, string.Empty);
    }

    public void PLaySFX_PlantingFishing()
    {
        Single.Audio.PlayFX("ef_ui_22", false, string.Empty);
    }

    public void PLaySFX_PlantingForest()
    {
        Single.Audio.PlayFX("ef_ui_23", false, string.Empty);
    }

    public void PLaySFX_PlantingMine()
    {
        Single.Audio.PlayFX("ef_ui_24", false, string.Empty);
    }

    public void PLaySFX_PlantingComplete()
    {
        Single.Audio.PlayFX("ef_ui_25", false, string.Empty);
    }

    #endregion
    #endregion
}
