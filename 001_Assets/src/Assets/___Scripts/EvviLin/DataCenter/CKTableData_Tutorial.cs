using System.Collections.Generic;

//==============================================
// comment : 테이블 매니저의 튜토리얼 대사 테이블 (대사는 Single.Table 의 문자열)
//==============================================
public partial class CKTableData
{
	XMLSceneInfoDB		m_pSceneInfo	= new XMLSceneInfoDB();

	partial void AddTutorialTable()
	{
		AddTable(m_pSceneInfo);
	}

	public List<ActorDialogueInfo> GetTutorialDialogueData(int iChapter, int iDialogue)	{ return m_pSceneInfo.GetInfo(iChapter, iDialogue); }
}
