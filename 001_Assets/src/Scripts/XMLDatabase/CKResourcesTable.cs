using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;

// 리소스 테이블 : 리소스 이름(대소문자 무시) -> Resources 경로, 씬별 미리 로드 목록
public class CKResourcesTable : CKBaseTable
{
	public enum eColumList
	{
		Name,
		Path,
		PreLoadScene,
	}

	Dictionary<string, CKResourcesTableInfo> m_pData = new Dictionary<string, CKResourcesTableInfo>(StringComparer.OrdinalIgnoreCase);

	public CKResourcesTable()
	{
		m_strFileName		= "CKResourcesTable";
		m_strByteFileName	= "ByteResourcesTable";
	}

	public override void Initialize()
	{
		m_pData.Clear();
	}

	public override bool IsLoadTable()
	{
		return (0 != m_pData.Count);
	}

	public override bool? LoadXMLTable(XmlNode pNode)
	{
		if (null == pNode) return false;
		CKResourcesTableInfo pData = new CKResourcesTableInfo();

		pData.m_strName			= GetStr(pNode, eColumList.Name.ToString());
		pData.m_strPath			= GetStr(pNode, eColumList.Path.ToString());
		pData.m_ePreLoadScene	= GetScene(GetStr(pNode, eColumList.PreLoadScene.ToString()));

		if (string.IsNullOrEmpty(pData.m_strName)) return false;
		if (string.IsNullOrEmpty(pData.m_strPath)) pData.m_strPath = pData.m_strName;

		AddData(pData.m_strName, pData);
		return true;
	}

	// 씬 이름 또는 번호, 빈 칸은 None
	eSceneType GetScene(string strValue)
	{
		if (string.IsNullOrEmpty(strValue)) return eSceneType.None;
		eSceneType eScene;
		if (Enum.TryParse<eSceneType>(strValue, true, out eScene)) return eScene;
		return eSceneType.None;
	}

	public override bool? LoadBytesTable(byte[] pByte)
	{
		if (null == pByte) return false;
		Initialize();
		CKSerializer pSerializer = new CKSerializer(pByte);
		int iNum = pSerializer.DeserializeInt();
		for (int i = 0; i < iNum; i++)
		{
			string strKey = pSerializer.DeserializeString();
			CKResourcesTableInfo pData = new CKResourcesTableInfo();

			pData.m_strName			= pSerializer.DeserializeString();
			pData.m_strPath			= pSerializer.DeserializeString();
			pData.m_ePreLoadScene	= (eSceneType)pSerializer.DeserializeInt();

			AddData(strKey, pData);
		}
		return true;
	}

	public override byte[] GetBytesTable()
	{
		if (false == IsLoadTable())
			LoadXML(m_strFileName);
		if (false == IsLoadTable()) return null;
		CKSerializer pSerializer = new CKSerializer();
		pSerializer.Serialize(m_pData.Count);
		foreach (KeyValuePair<string, CKResourcesTableInfo> itData in m_pData)
		{
			pSerializer.Serialize(itData.Key);
			pSerializer.Serialize(itData.Value.m_strName);
			pSerializer.Serialize(itData.Value.m_strPath);
			pSerializer.Serialize((int)itData.Value.m_ePreLoadScene);
		}
		return pSerializer.ByteArray;
	}

	void AddData(string strKey, CKResourcesTableInfo pData)
	{
		if (true == m_pData.ContainsKey(strKey))
		{
			if (SelectServerSetting.m_ShowLog)
				Debug.LogError(String.Format("XML중복키 발견!!! (XML : {0}, iKey : {1})", m_strFileName, strKey));
			return;
		}
		m_pData.Add(strKey, pData);
	}

	public override ICollection GetData()
	{
		if (false == IsLoadTable())
			LoadBytes(m_strByteFileName);
		return m_pData;
	}

	// 없으면 null
	public CKResourcesTableInfo GetInfo(string strName)
	{
		if (false == IsLoadTable())
			LoadBytes(m_strByteFileName);
		if (string.IsNullOrEmpty(strName))
			return null;
		CKResourcesTableInfo pData;
		m_pData.TryGetValue(strName, out pData);
		return pData;
	}

	// 씬에 들어가기 전에 미리 로드할 리소스 이름
	public List<string> GetPreLoadList(eSceneType eScene)
	{
		if (false == IsLoadTable())
			LoadBytes(m_strByteFileName);
		List<string> pList = new List<string>();
		foreach (CKResourcesTableInfo pData in m_pData.Values)
		{
			if (eScene == pData.m_ePreLoadScene)
				pList.Add(pData.m_strName);
		}
		return pList;
	}
}
