/*
 * Groups UI references for three parallel slots, each holding name, time and level text, a
 * SpineUI, and level and background images.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Lets Unity serialize these references when this class is a component's field.
/// </summary>
[System.Serializable]
public class HunterTab
{
    public Text Text_Name_Coin;
    public Text Text_Time_Coin;
    public SpineUI m_SpineUICoin;
    public Text Text_LevelCoin;
    public Image Image_LevelCoin;
    public Image Image_BGCoin;

    public Text Text_Name_Random;
    public Text Text_Time_Random;
    public SpineUI m_SpineUIRandom;
    public Text Text_LevelRandom;
    public Image Image_LevelRandom;
    public Image Image_BGRandom;

    public Text Text_Name_Event;
    public Text Text_Time_Event;
    public SpineUI m_SpineUIEvent;
    public Text Text_LevelEvent;
    public Image Image_LevelEvent;
    public Image Image_BGEvent;
}
