using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;

// 클라이언트 버전 테이블 (한 줄)
public class XMLClientVersionInfoDB : CKBaseTable
{
	public enum eColumList
	{
		ClientVersion,
		BuildStamp,
		ServiceMode,
		ShowNoticeLevel,
	}

	List<ClientVersionInfo> m_pData = new List<ClientVersionInfo>();

	public XMLClientVersionInfoDB()
	{
		m_strFileName		= "XMLClientVersionInfoDB";
		m_strByteFileName	= "ByteClientVersionInfoDB";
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
		ClientVersionInfo pData = new ClientVersionInfo();

		pData.ClientVersion		= GetStr(pNode, eColumList.ClientVersion.ToString());
		pData.BuildStamp		= GetInt(pNode, eColumList.BuildStamp.ToString());
		pData.ServiceMode		= GetStr(pNode, eColumList.ServiceMode.ToString());
		pData.ShowNoticeLevel	= GetInt(pNode, eColumList.ShowNoticeLevel.ToString());

		m_pData.Add(pData);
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
			ClientVersionInfo pData = new ClientVersionInfo();

			pData.ClientVersion		= pSerializer.DeserializeString();
			pData.BuildStamp		= pSerializer.DeserializeInt();
			pData.ServiceMode		= pSerializer.DeserializeString();
			pData.ShowNoticeLevel	= pSerializer.DeserializeInt();

			m_pData.Add(pData);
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
		foreach (ClientVersionInfo pData in m_pData)
		{
			pSerializer.Serialize(pData.ClientVersion);
			pSerializer.Serialize(pData.BuildStamp);
			pSerializer.Serialize(pData.ServiceMode);
			pSerializer.Serialize(pData.ShowNoticeLevel);
		}
		return pSerializer.ByteArray;
	}

	public override ICollection GetData()
	{
		if (false == IsLoadTable())
			LoadBytes(m_strByteFileName);
		return m_pData;
	}

	// 첫 줄 (없으면 빈 정보)
	public ClientVersionInfo GetInfo()
	{
		if (false == IsLoadTable())
			LoadBytes(m_strByteFileName);
		if (0 == m_pData.Count)
			return new ClientVersionInfo();
		return m_pData[0];
	}
}
