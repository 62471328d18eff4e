/*
 * Maps an index to a cooking-seconds value and an experience value, loaded per XML node or from a
 * byte blob; GetData is the only reader and loads the byte file on demand when the table is empty.
 * The blob holds a count and then, per entry, the key followed by Index, CookSecond and Exp, in
 * the order LoadBytesTable reads them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using UnityEngine;

/// <summary>
/// One row of the table; when loaded from XML, Index is also its key.
/// </summary>
public class CookSecondExpInfo
{
	public int Index;

	public int CookSecond;

	public int Exp;
}
public class XMLCookSecExpInfoDB : CKBaseTable
{
	public enum eColumList
	{
		Index,
		CookSec,
		EXP
	}

	private Dictionary<int, CookSecondExpInfo> m_pData = new Dictionary<int, CookSecondExpInfo>();

	public XMLCookSecExpInfoDB()
	{
		m_strFileName = "XMLCookSecExpInfoDB";
		m_strByteFileName = "ByteCookSecExpInfoDB";
	}

	public override void Initialize()
	{
		m_pData.Clear();
	}

	public override bool IsLoadTable()
	{
		return 0 != m_pData.Count;
	}

	public override bool? LoadXMLTable(XmlNode pNode)
	{
		if (pNode == null)
		{
			return false;
		}
		CookSecondExpInfo cookSecondExpInfo = new CookSecondExpInfo();
		cookSecondExpInfo.Index = GetInt(pNode, eColumList.Index.ToString());
		cookSecondExpInfo.CookSecond = GetInt(pNode, eColumList.CookSec.ToString());
		cookSecondExpInfo.Exp = GetInt(pNode, eColumList.EXP.ToString());
		// Rows are keyed by Index; a repeated Index keeps the first row and logs only when
		// SelectServerSetting.m_ShowLog is set.
		AddData(cookSecondExpInfo.Index, cookSecondExpInfo);
		return true;
	}

	public override bool? LoadBytesTable(byte[] pByte)
	{
		if (pByte == null)
		{
			return false;
		}
		Initialize();
		CKSerializer cKSerializer = new CKSerializer(pByte);
		int i = cKSerializer.DeserializeInt();
		for (int j = 0; j < i; j++)
		{
			// The stored key is read before and apart from Index, so a blob could carry a key
			// different from Index; GetBytesTable writes both from the same entry.
			int iKey = cKSerializer.DeserializeInt();
			CookSecondExpInfo cookSecondExpInfo = new CookSecondExpInfo();
			cookSecondExpInfo.Index = cKSerializer.DeserializeInt();
			cookSecondExpInfo.CookSecond = cKSerializer.DeserializeInt();
			cookSecondExpInfo.Exp = cKSerializer.DeserializeInt();
			AddData(iKey, cookSecondExpInfo);
		}
		return true;
	}

	public override byte[] GetBytesTable()
	{
		// With nothing loaded, the XML source is tried; null comes back when that still yields no
		// rows, so callers must expect null.
		if (!IsLoadTable())
		{
			LoadXML(m_strFileName);
		}
		if (!IsLoadTable())
		{
			return null;
		}
		CKSerializer cKSerializer = new CKSerializer();
		cKSerializer.Serialize(m_pData.Count);
		foreach (KeyValuePair<int, CookSecondExpInfo> pDatum in m_pData)
		{
			cKSerializer.Serialize(pDatum.Key);
			cKSerializer.Serialize(pDatum.Value.Index);
			cKSerializer.Serialize(pDatum.Value.CookSecond);
			cKSerializer.Serialize(pDatum.Value.Exp);
		}
		return cKSerializer.ByteArray;
	}

	private void AddData(int iKey, CookSecondExpInfo pData)
	{
		if (m_pData.ContainsKey(iKey))
		{
			if (SelectServerSetting.m_ShowLog)
			{
				Debug.LogError(string.Format("XML중복키 발견!!! (XML : {0}, iKey : {1})", m_strFileName, iKey));
			}
		}
		else
		{
			m_pData.Add(iKey, pData);
		}
	}

	public override ICollection GetData()
	{
		if (!IsLoadTable())
		{
			LoadBytes(m_strByteFileName);
		}
		return m_pData;
	}
}
