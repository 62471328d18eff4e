using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;

// 가이드(도움말) 테이블 : 한 줄이 항목 하나, 분류 번호(0 부터)로 묶는다
public class XMLGuideCategoryInfoDB : CKBaseTable
{
	public enum eColumList
	{
		CategoryIndex,
		Category,
		ContentID,
		Subject,
		Description,
	}

	Dictionary<int, GuideCategory> m_pData = new Dictionary<int, GuideCategory>();

	public XMLGuideCategoryInfoDB()
	{
		m_strFileName		= "XMLGuideCategoryInfoDB";
		m_strByteFileName	= "ByteGuideCategoryInfoDB";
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
		GuideContent pContent = new GuideContent();

		int iCategory			= GetInt(pNode, eColumList.CategoryIndex.ToString());
		string strCategory		= GetStr(pNode, eColumList.Category.ToString()).Replace("^", "\n");
		pContent.ContentID		= GetInt(pNode, eColumList.ContentID.ToString());
		pContent.Subject		= GetStr(pNode, eColumList.Subject.ToString()).Replace("^", "\n");
		pContent.Description	= GetStr(pNode, eColumList.Description.ToString()).Replace("^", "\n");

		AddData(iCategory, strCategory, pContent);
		return true;
	}

	public override bool? LoadBytesTable(byte[] pByte)
	{
		if (null == pByte) return false;
		Initialize();
		CKSerializer pSerializer = new CKSerializer(pByte);
		int iNum = pSerializer.DeserializeInt();
		for (int i = 0; i < iNum; i++)
		{
			int iCategory = pSerializer.DeserializeInt();
			string strCategory = pSerializer.DeserializeString();
			int iContentNum = pSerializer.DeserializeInt();
			for (int j = 0; j < iContentNum; j++)
			{
				GuideContent pContent = new GuideContent();
				pContent.ContentID		= pSerializer.DeserializeInt();
				pContent.Subject		= pSerializer.DeserializeString();
				pContent.Description	= pSerializer.DeserializeString();
				AddData(iCategory, strCategory, pContent);
			}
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
		foreach (KeyValuePair<int, GuideCategory> itData in m_pData)
		{
			pSerializer.Serialize(itData.Key);
			pSerializer.Serialize(itData.Value.Category);
			pSerializer.Serialize(itData.Value.Content.Count);
			foreach (GuideContent pContent in itData.Value.Content)
			{
				pSerializer.Serialize(pContent.ContentID);
				pSerializer.Serialize(pContent.Subject);
				pSerializer.Serialize(pContent.Description);
			}
		}
		return pSerializer.ByteArray;
	}

	void AddData(int iCategory, string strCategory, GuideContent pContent)
	{
		GuideCategory pCategory;
		if (false == m_pData.TryGetValue(iCategory, out pCategory))
		{
			pCategory = new GuideCategory();
			pCategory.CategoryIndex = iCategory;
			pCategory.Category = strCategory;
			m_pData.Add(iCategory, pCategory);
		}
		foreach (GuideContent pHave in pCategory.Content)
		{
			if (pHave.ContentID == pContent.ContentID)
			{
				if (SelectServerSetting.m_ShowLog)
					Debug.LogError(String.Format("XML중복키 발견!!! (XML : {0}, iKey : {1}-{2})", m_strFileName, iCategory, pContent.ContentID));
				return;
			}
		}
		pCategory.Content.Add(pContent);
	}

	public override ICollection GetData()
	{
		if (false == IsLoadTable())
			LoadBytes(m_strByteFileName);
		return m_pData;
	}

	public Dictionary<int, GuideCategory> GetContainer()
	{
		if (false == IsLoadTable())
			LoadBytes(m_strByteFileName);
		return m_pData;
	}
}
