using UnityEngine.UI;

namespace Cook2.Framework.UI
{
    //==============================================
    // comment : 게임 입력창 (InputWindow 의 입력 필드)
    //==============================================
    public class CKInputField : InputField
    {
    }
}
