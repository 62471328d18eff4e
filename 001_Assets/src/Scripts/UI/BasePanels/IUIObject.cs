using UnityEngine;

//==============================================
// comment : UI 오브젝트 (BaseUIObject) : 활성, 보임, 터치 영역
//==============================================
public interface IUIObject
{
	void SetEnable( bool _enable );
	bool IsEnable();
	void SetVisible( bool _visible );
	bool IsVisible();
	bool IsIntersect( Vector2 _touchPosByCanvas );
}
