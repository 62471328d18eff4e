using System;

//==============================================
// comment : 열리는 UI (패널, 창) : 열린 뒤 "opened", 닫힌 뒤 "close" 이벤트
//==============================================
public interface IBringIn
{
	void BringIn( Action onClose = null );
}
