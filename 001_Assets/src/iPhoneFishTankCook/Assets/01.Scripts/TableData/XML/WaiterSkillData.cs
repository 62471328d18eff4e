// XMLWaiterSkillInfoDB 한 줄 (웨이터 스킬)
// (Scripts/Database/2_XmlTables/Com/XMLWaiterSkillInfoDB.cs 의 이전 버전 테이블과 같은 행, 그 파일은 빌드에서 제외)
public class WaiterSkillData
{
	public uint		Id;						//!< 스킬 ID
	public bool		Minus;					//!< 마이너스 여부
	public float[]	Lv;						//!< 레벨별 수치
	public uint		NameStringId;			//!< 스킬 이름 스트링 ID
	public uint		DescriptionStringId;	//!< 스킬 설명 스트링 ID
	public string	ResourcePath;			//!< 스킬 이미지 리소스 경로
}
