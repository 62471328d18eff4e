using UnityEngine;
using System;
using System.Collections;
using System.Globalization;
using System.Xml;
using SimpleJSON;

// 모든 XML 테이블의 기본 클래스
// XML 파일 : <테이블이름 Version="n"> 아래 한 줄(row)마다 엘리먼트 하나, 컬럼은 속성(또는 자식 엘리먼트)
// Byte 파일 : GetBytesTable() 이 만든 CKSerializer 형식
public abstract class CKBaseTable
{
	// 테이블 파일이 있는 Resources 폴더
	public const string TABLE_PATH = "Table/";

	// XML 파일 이름
	protected string m_strFileName = string.Empty;
	// Byte 파일 이름
	public string m_strByteFileName = string.Empty;
	// 테이블 버전(XML 루트의 Version 속성)
	protected string m_Version = string.Empty;

	//======================================================================================
	// 상속 받은 테이블이 구현
	//=====================================================================================>>
	public virtual void Initialize()
	{
	}

	public virtual bool IsLoadTable()
	{
		return false;
	}

	public virtual ICollection GetData()
	{
		return null;
	}

	// XML 한 줄마다 호출
	public virtual bool? LoadXMLTable(XmlNode pNode)
	{
		return null;
	}

	// Byte 파일 전체
	public virtual bool? LoadBytesTable(byte[] pByte)
	{
		return null;
	}

	// Json 파일 전체
	public virtual bool? LoadJsonTable(JSONNode pJson, string strFileName)
	{
		return null;
	}

	// 현재 데이터를 Byte 로
	public virtual byte[] GetBytesTable()
	{
		return null;
	}

	//======================================================================================
	// 이름, 버전
	//=====================================================================================>>
	public string GetFileName()
	{
		return m_strFileName;
	}

	public string GetByteFileName()
	{
		return m_strByteFileName;
	}

	public string GetTableVersion()
	{
		return m_Version;
	}

	//======================================================================================
	// 로드
	//=====================================================================================>>
	// XML 파일을 읽어 줄마다 LoadXMLTable 호출
	// 앱에 들어 있는 테이블 파일(m_strFileName)을 읽는다
	public bool? LoadStatic()
	{
		return LoadXML(m_strFileName);
	}

	public bool LoadXML(string strFileName)
	{
		string strText = ReadText(strFileName);
		if (null == strText)
		{
			Debug.LogError(string.Format("XML 파일이 없습니다!!! (XML : {0})", strFileName));
			return false;
		}

		XmlDocument pDocument = new XmlDocument();
		try
		{
			pDocument.LoadXml(strText);
		}
		catch (XmlException e)
		{
			Debug.LogError(string.Format("XML 파싱 실패!!! (XML : {0}, {1})", strFileName, e.Message));
			return false;
		}

		return LoadXMLDocument(pDocument, strFileName);
	}

	protected bool LoadXMLDocument(XmlDocument pDocument, string strFileName)
	{
		XmlElement pRoot = pDocument.DocumentElement;
		if (null == pRoot)
		{
			Debug.LogError(string.Format("XML 루트가 없습니다!!! (XML : {0})", strFileName));
			return false;
		}

		Initialize();
		m_Version = pRoot.GetAttribute("Version");

		foreach (XmlNode pNode in pRoot.ChildNodes)
		{
			if (XmlNodeType.Element != pNode.NodeType)
				continue;

			bool? bResult = LoadXMLTable(pNode);
			if (false == bResult)
			{
				Debug.LogError(string.Format("XML 로드 실패!!! (XML : {0}, Node : {1})", strFileName, pNode.OuterXml));
				Initialize();
				return false;
			}
		}
		return true;
	}

	// Byte 파일을 읽어 LoadBytesTable 호출. Byte 파일이 없으면 XML 에서 읽는다.
	public bool LoadBytes(string strFileName)
	{
		byte[] pByte = ReadBytes(strFileName);
		if (null == pByte)
		{
			if (string.IsNullOrEmpty(m_strFileName))
			{
				Debug.LogError(string.Format("Byte 파일이 없습니다!!! (Byte : {0})", strFileName));
				return false;
			}
			return LoadXML(m_strFileName);
		}

		try
		{
			return true == LoadBytesTable(pByte);
		}
		catch (Exception e)
		{
			Debug.LogError(string.Format("Byte 로드 실패!!! (Byte : {0}, {1})", strFileName, e.Message));
			Initialize();
			return false;
		}
	}

	protected virtual string ReadText(string strFileName)
	{
		if (string.IsNullOrEmpty(strFileName))
			return null;
		TextAsset pAsset = Resources.Load<TextAsset>(TABLE_PATH + strFileName);
		if (null == pAsset)
			return null;
		return pAsset.text;
	}

	protected virtual byte[] ReadBytes(string strFileName)
	{
		if (string.IsNullOrEmpty(strFileName))
			return null;
		TextAsset pAsset = Resources.Load<TextAsset>(TABLE_PATH + strFileName);
		if (null == pAsset)
			return null;
		return pAsset.bytes;
	}

	//======================================================================================
	// 컬럼 읽기
	//=====================================================================================>>
	// 컬럼 값 : 속성, 없으면 같은 이름의 자식 엘리먼트, 없으면 빈 문자열
	public static string GetValue(XmlNode pNode, string strColumn)
	{
		if (null == pNode)
			return string.Empty;

		if (null != pNode.Attributes)
		{
			XmlAttribute pAttribute = pNode.Attributes[strColumn];
			if (null != pAttribute)
				return pAttribute.Value.Trim();
		}

		XmlNode pChild = pNode[strColumn];
		if (null != pChild)
			return pChild.InnerText.Trim();

		return string.Empty;
	}

	public string GetStr(XmlNode pNode, string strColumn)
	{
		return GetValue(pNode, strColumn);
	}

	public int GetInt(XmlNode pNode, string strColumn)
	{
		string strValue = GetValue(pNode, strColumn);
		if (0 == strValue.Length)
			return 0;

		int iValue;
		if (int.TryParse(strValue, NumberStyles.Integer, CultureInfo.InvariantCulture, out iValue))
			return iValue;

		// 엑셀에서 1.0 처럼 나오는 경우
		double dValue;
		if (double.TryParse(strValue, NumberStyles.Float, CultureInfo.InvariantCulture, out dValue))
			return (int)dValue;

		LogWrongValue(strColumn, strValue);
		return 0;
	}

	public uint GetuInt(XmlNode pNode, string strColumn)
	{
		string strValue = GetValue(pNode, strColumn);
		if (0 == strValue.Length)
			return 0;

		uint iValue;
		if (uint.TryParse(strValue, NumberStyles.Integer, CultureInfo.InvariantCulture, out iValue))
			return iValue;

		double dValue;
		if (double.TryParse(strValue, NumberStyles.Float, CultureInfo.InvariantCulture, out dValue) && dValue >= 0)
			return (uint)dValue;

		LogWrongValue(strColumn, strValue);
		return 0;
	}

	public ulong GetuLong(XmlNode pNode, string strColumn)
	{
		string strValue = GetValue(pNode, strColumn);
		if (0 == strValue.Length)
			return 0;

		ulong iValue;
		if (ulong.TryParse(strValue, NumberStyles.Integer, CultureInfo.InvariantCulture, out iValue))
			return iValue;

		LogWrongValue(strColumn, strValue);
		return 0;
	}

	public float GetFloat(XmlNode pNode, string strColumn)
	{
		string strValue = GetValue(pNode, strColumn);
		if (0 == strValue.Length)
			return 0.0f;

		float fValue;
		if (float.TryParse(strValue, NumberStyles.Float, CultureInfo.InvariantCulture, out fValue))
			return fValue;

		LogWrongValue(strColumn, strValue);
		return 0.0f;
	}

	// 1 / true 는 true, 0 / false / 빈 칸은 false
	public bool GetBool(XmlNode pNode, string strColumn)
	{
		string strValue = GetValue(pNode, strColumn);
		if (0 == strValue.Length)
			return false;

		bool bValue;
		if (bool.TryParse(strValue, out bValue))
			return bValue;

		int iValue;
		if (int.TryParse(strValue, NumberStyles.Integer, CultureInfo.InvariantCulture, out iValue))
			return 0 != iValue;

		LogWrongValue(strColumn, strValue);
		return false;
	}

	// 날짜 컬럼 : 빈 칸은 DateTime.MinValue
	public DateTime GetTime(XmlNode pNode, string strColumn, string strFormat)
	{
		string strValue = GetValue(pNode, strColumn);
		if (0 == strValue.Length)
			return DateTime.MinValue;

		DateTime pTime;
		if (DateTime.TryParseExact(strValue, strFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out pTime))
			return pTime;
		if (DateTime.TryParse(strValue, CultureInfo.InvariantCulture, DateTimeStyles.None, out pTime))
			return pTime;

		LogWrongValue(strColumn, strValue);
		return DateTime.MinValue;
	}

	void LogWrongValue(string strColumn, string strValue)
	{
		if (SelectServerSetting.m_ShowLog)
			Debug.LogError(string.Format("XML 값 오류!!! (XML : {0}, Column : {1}, Value : {2})", m_strFileName, strColumn, strValue));
	}
}
