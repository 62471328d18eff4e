/*
 * Holds inspector references for a card view: background images, the object image, amount and name
 * texts, two Spine graphics and the object and item card images. It has no behaviour of its own,
 * so other code must fill these fields.
 */
using UnityEngine;
using UnityEngine.UI;

public class ObjectView_CommonCard : CKMonoBehaviour
{
    #region 변수
    // 카드
    public Image                    baseImage;
    public Image                    floorImage;
    public Image                    botthImage;

    // 이미지
    public Image                    objectImage;

    // 이름 텍스트
    public Text                     Text_ItemAmount;
    public Text                     Text_ItemName;
    public Text                     Text_CobjectName_0;
    public Text                     Text_CobjectName_1;

    // 스파인
    public SkeletonGraphic          characterSpine;
    public SkeletonGraphic          cobjectSpine;
    
    // 카드
    public Image                    Image_ObjectCard_0;
    public Image                    Image_ObjectCard_1;
    public Image                    Image_ItemCard_0;
    #endregion
}
