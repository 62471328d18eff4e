using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;

// 에셋번들 리소스 테이블 : 리소스 이름(대소문자 무시) -> 번들
public class XMLAssetBundleInfoDB : CKBaseTable
{
	public enum eColumList
	{
		ResourceName,
		BundleName,
		Version,
	}

	Dictionary<string, AssetBundleInfo> m_pData = new Dictionary<string, AssetBundleInfo>(StringComparer.OrdinalIgnoreCase);

	public XMLAssetBundleInfoDB()
	{
		m_strFileName		= "XMLAssetBundleInfoDB";
		m_strByteFileName	= "ByteAssetBundleInfoDB";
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
		AssetBundleInfo pData = new AssetBundleInfo();

		pData.ResourceName	= GetStr(pNode, eColumList.ResourceName.ToString());
		pData.BundleName	= GetStr(pNode, eColumList.BundleName.ToString());
		pData.Version		= GetInt(pNode, eColumList.Version.ToString());

		if (string.IsNullOrEmpty(pData.ResourceName)) return false;
		AddData(pData.ResourceName, pData);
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
			string strKey = pSerializer.DeserializeString();
			AssetBundleInfo pData = new AssetBundleInfo();

			pData.ResourceName	= pSerializer.DeserializeString();
			pData.BundleName	= pSerializer.DeserializeString();
			pData.Version		= pSerializer.DeserializeInt();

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
		foreach (KeyValuePair<string, AssetBundleInfo> itData in m_pData)
		{
			pSerializer.Serialize(itData.Key);
			pSerializer.Serialize(itData.Value.ResourceName);
			pSerializer.Serialize(itData.Value.BundleName);
			pSerializer.Serialize(itData.Value.Version);
		}
		return pSerializer.ByteArray;
	}

	void AddData(string strKey, AssetBundleInfo pData)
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

	// 리소스가 든 번들 (번들에 없는 리소스는 null)
	public AssetBundleInfo GetInfoToResourceName(string strResourceName)
	{
		if (false == IsLoadTable())
			LoadBytes(m_strByteFileName);
		if (string.IsNullOrEmpty(strResourceName))
			return null;
		AssetBundleInfo pData;
		m_pData.TryGetValue(strResourceName, out pData);
		return pData;
	}
}
