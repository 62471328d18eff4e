/*
 * Shows one recipe's mastery progress. SetData looks up the recipe by ID and fills in its icon and
 * name. It then draws the user's cook points against the recipe's maximum as a slider, a "points /
 * max" text and a master icon.
 */
using UnityEngine;
using UnityEngine.UI;

public class RecipeExpertContent : BaseUIObject
{
    //  여기는 컴포넌트 설정
    private uint Recipe_ID = 0;

    public int Recipe_Cook_Point = 0;
    public Image Icon = null;
    public Text Name = null;

    public Image Master_Icon = null;

    public Slider Slider_Exp = null;
    public Image[] Slider_Exp_Color = null;     // 특정 포인트 이상이면 올라가는 슬라이더 색 변경용.
    public Text Exp_Point = null;

    RectTransform rectTransform;
    RectTransform m_rectTransform
    {
        get
        {
            if (null == rectTransform)
                rectTransform = GetComponent<RectTransform>();

            return rectTransform;
        }
    }

    public override void Awake()
    {
        base.Awake();
        Recipe_ID = 0;
    }

    public override void SetEnable(bool _enable)
    {
        base.SetEnable(_enable);
    }

    public Vector2 GetSize()
    {
        return m_rectTransform.sizeDelta;
    }

    public void SetLocalPos(Vector3 _localPos)
    {
        if (false == m_rectTransform.localPosition.Equals(_localPos))
        {
            m_rectTransform.localPosition = _localPos;
        }
    }

    public Vector3 GetLocalPos()
    {
        return m_rectTransform.localPosition;
    }

    /// <summary>
    /// Returns 0 until SetData has run.
    /// </summary>
    public uint GetRecipeID()
    {
        return Recipe_ID;
    }

    public void SetData(uint _recipe_id)
    {
        Recipe_ID = _recipe_id;
        // This class resets Recipe_Cook_Point here and assigns it nowhere else.
        Recipe_Cook_Point = 0;
        
        RecipeData tempdata = Single.Table.GetRecipeData((int)Recipe_ID);
     

        // For an unknown recipe, the method logs only when that flag is set and returns before
        // touching the UI. The earlier recipe's icon, name and slider stay on screen while
        // GetRecipeID reports the new ID.
        if (null == tempdata)
        {
            if (SelectServerSetting.m_ShowLog)
            {
                Debug.Log("Recipe Data Is NULL - " + Recipe_ID);
            }
            return;
        }

        // 서버에서 받아온 경험치
        int user_pro_rec_cook_point = 0;
        { // 서버에서 받아온 경험치 저장
            user_pro_rec_cook_point = Single.User.GetRecipeCookPointData(_recipe_id);
        }

        Sprite temDataIconFile = Single.Resource.GetSprite(tempdata.iconFile);
        // A missing sprite leaves the previous icon in place.
        if( null == temDataIconFile )
        {
            if (SelectServerSetting.m_ShowLog)
            {
                Debug.Log("Recipe Icon Is NULL - _recipe_id : " + _recipe_id  + ", path : " + tempdata.iconFile);
            }
        }
        else
        {
            Icon.sprite = temDataIconFile;
        }
        Name.text = tempdata.name;

        // For example, 30 points out of 120 give a slider value of 0.25 and the text "30 / 120".
        Slider_Exp.value = (float)user_pro_rec_cook_point / (float)tempdata.maxCookPoint;
        Exp_Point.text = string.Empty + user_pro_rec_cook_point + " / " + tempdata.maxCookPoint;

        // Shows the master icon when points reach the maximum and the maximum is above 0. So 120
        // out of 120 shows it, and a maximum of 0 never does.
        if ((float)user_pro_rec_cook_point >= tempdata.maxCookPoint && tempdata.maxCookPoint > 0)
        {
            Master_Icon.gameObject.SetActive(true);
        }
        else
        {
            Master_Icon.gameObject.SetActive(false);
        }
    }
}
