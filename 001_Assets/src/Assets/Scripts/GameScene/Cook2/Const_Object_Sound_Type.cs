// 오브젝트 테이블(XMLObjectInfoDB)의 Sound_Type 값 : 0 이면 소리 없는 오브젝트 (2 BGM, 3 BGM 한 번, 4 효과음 : ObjectSoundMenu)
public static class Const_Object_Sound_Type
{
	public const int NONE = 0;
}
