/*
 * Keeps cookware entries, each an id and a resource path, keyed by id and filled from XML nodes or
 * a byte blob. GetInfo, GetData and GetContainer all load the byte file first when the table is
 * empty, and GetBytesTable turns an XML-loaded table into the blob LoadBytesTable reads: a count,
 * then key, id and path per entry.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using UnityEngine;

public class CookwareInfo
{
	public int m_ID;

	public string m_ResourcePath;
}
public class XMLCookWareInfoDB : CKBaseTable
{
	public enum eColumList
	{
		ID,
		/// <summary>
		/// The CookWare column supplies the resource path, not an id.
		/// </summary>
		CookWare
	}

	private Dictionary<int, CookwareInfo> m_pData = new Dictionary<int, CookwareInfo>();

	public XMLCookWareInfoDB()
	{
		m_strFileName = "XMLCookWareInfoDB";
		m_strByteFileName = "ByteCookWareInfoDB";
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
		CookwareInfo cookwareInfo = new CookwareInfo();
		cookwareInfo.m_ID = GetInt(pNode, eColumList.ID.ToString());
		cookwareInfo.m_ResourcePath = GetStr(pNode, eColumList.CookWare.ToString());
		// A repeated ID keeps the first path; later rows are skipped, logged only when
		// SelectServerSetting.m_ShowLog is set.
		AddData(cookwareInfo.m_ID, cookwareInfo);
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
			int iKey = cKSerializer.DeserializeInt();
			CookwareInfo cookwareInfo = new CookwareInfo();
			cookwareInfo.m_ID = cKSerializer.DeserializeInt();
			// The path is read last, matching the order in which GetBytesTable writes it after the
			// id.
			cookwareInfo.m_ResourcePath = cKSerializer.DeserializeString();
			AddData(iKey, cookwareInfo);
		}
		return true;
	}

	public override byte[] GetBytesTable()
	{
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
		foreach (KeyValuePair<int, CookwareInfo> pDatum in m_pData)
		{
			cKSerializer.Serialize(pDatum.Key);
			cKSerializer.Serialize(pDatum.Value.m_ID);
			cKSerializer.Serialize(pDatum.Value.m_ResourcePath);
		}
		return cKSerializer.ByteArray;
	}

	private void AddData(int iKey, CookwareInfo pData)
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

	public CookwareInfo GetInfo(int iKey)
	{
		if (!IsLoadTable())
		{
			LoadBytes(m_strByteFileName);
		}
		if (!m_pData.ContainsKey(iKey))
		{
			// A miss returns null, unlike the chef talent table's default object, so callers must
			// null-check.
			return null;
		}
		return m_pData[iKey];
	}

	public Dictionary<int, CookwareInfo> GetContainer()
	{
		if (!IsLoadTable())
		{
			LoadBytes(m_strByteFileName);
		}
		// Returns the table's own dictionary, so edits by a caller change the shared data.
		return m_pData;
	}
}
