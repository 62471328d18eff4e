//==============================================
// comment : 씬 종류 (CKSceneManager), 이름은 유니티 씬 이름과 같다
//==============================================
public enum eSceneType
{
	None,
	Intro,
	Patch,
	Login,
	Loading,
	Restaurant,
	Town,
	Tutorial,
}
