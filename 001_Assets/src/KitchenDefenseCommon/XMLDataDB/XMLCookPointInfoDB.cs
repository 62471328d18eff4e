/*
 * Stores cook point values in a table keyed by the point value itself, loaded from XML nodes or a
 * byte blob and written back in a count-then-key-and-value layout. Callers mostly want a single
 * value: GetInfo returns one entry, while GetData and GetContainer expose the dictionary itself,
 * and all three load the byte file first when the table is empty.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using UnityEngine;

public class CookPointInfo
{
	public int m_CookPoint;
}
public class XMLCookPointInfoDB : CKBaseTable
{
	public enum eColumList
	{
		Point
	}

	private Dictionary<int, CookPointInfo> m_pData = new Dictionary<int, CookPointInfo>();

	public XMLCookPointInfoDB()
	{
		m_strFileName = "XMLCookPointInfoDB";
		m_strByteFileName = "ByteCookPointInfoDB";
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
		CookPointInfo cookPointInfo = new CookPointInfo();
		cookPointInfo.m_CookPoint = GetInt(pNode, eColumList.Point.ToString());
		// Keying on the point value means rows with the same point collapse; two rows of 30 leave
		// a single entry under key 30.
		AddData(cookPointInfo.m_CookPoint, cookPointInfo);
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
			// Key and value are read as two ints, matching the pair GetBytesTable writes for each
			// entry.
			int iKey = cKSerializer.DeserializeInt();
			CookPointInfo cookPointInfo = new CookPointInfo();
			cookPointInfo.m_CookPoint = cKSerializer.DeserializeInt();
			AddData(iKey, cookPointInfo);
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
		foreach (KeyValuePair<int, CookPointInfo> pDatum in m_pData)
		{
			cKSerializer.Serialize(pDatum.Key);
			cKSerializer.Serialize(pDatum.Value.m_CookPoint);
		}
		return cKSerializer.ByteArray;
	}

	private void AddData(int iKey, CookPointInfo pData)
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

	public CookPointInfo GetInfo()
	{
		if (!IsLoadTable())
		{
			LoadBytes(m_strByteFileName);
		}
		// Returns whichever entry the dictionary enumerates first, or null when nothing is loaded;
		// with several rows the pick is not guaranteed to follow row order.
		foreach (CookPointInfo value in m_pData.Values)
		{
			return value;
		}
		return null;
	}

	public Dictionary<int, CookPointInfo> GetContainer()
	{
		if (!IsLoadTable())
		{
			LoadBytes(m_strByteFileName);
		}
		// This is the table's own dictionary, so changes a caller makes alter the table.
		return m_pData;
	}
}
