using UnityEngine.UI;

namespace Cook2.Framework.UI
{
	//==============================================
	// comment : 게임 입력 필드 (이름 입력 등) : UGUI InputField 그대로
	//==============================================
	public class CKInputField : InputField
	{
	}
}
