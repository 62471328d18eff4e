/*
 * Defines the object record and a table that keys these records by object ID. Rows come from XML
 * nodes or from a byte blob written by GetBytesTable, and both paths insert through AddData, which
 * rejects repeated keys. GetData, GetContainer and GetInfo read the byte file on first use, while
 * GetBytesTable reads the XML file instead. The table counts as loaded once it holds any row, so
 * an empty result triggers a new load on each call.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using Cook2;

/// <summary>
/// One object row. Both load paths replace the initial 0 × 0 GridSize with a new Grid and then fill
/// X from Size_1 and Y from Size_2.
/// </summary>
public class ObjectInfo
{
	public uint ID;
	public ObjectCategory Category;
	public int Theme;
	public string Name;
	public int PossessionLimit;
	public int PlaceB1;
	public int PlaceF1;
	/// <summary>
	/// ReturnType and ReturnPrice are filled from the MoneyType and ReturnPrice columns. The Piyo
	/// pair comes from its own two columns.
	/// </summary>
	public CGoodsType ReturnType;
	public int ReturnPrice;
	public CGoodsType PiyoMoneyType;
	public int PiyoResalePrice;
	public Grid GridSize = new Grid(0, 0);
	public bool HasAnimation;
	public float MoveSpeed;
	public int SoundType;
	public int Sound;
	public uint StringIDDescription;
	public string ResourcePathByObject;
	public string ResourcePathByUI;
}

public class XMLObjectInfoDB : CKBaseTable
{
	/// <summary>
	/// Member names double as XML column names through ToString, and the implicit values run from 0
	/// upward. Renaming a member changes which column is read.
	/// </summary>
	public enum eColumList
	{
		CobjectID=0, 
		Category, 
		Theme, 
		NameString, 
		PossessionLimit, 
		Place_B1, 
		Place_F1, 
		MoneyType, 
		ReturnPrice, 
		PiyoMoneyType, 
		PiyoResalePrice, 
		Size_1, 
		Size_2, 
		Animation, 
		AI_Speed, 
		Sound_Type, 
		Sound, 
		StringID_Description, 
		ResourceFile, 
		IconFile, 
	};

	Dictionary<uint, ObjectInfo> m_pData = new Dictionary<uint, ObjectInfo>();

	public XMLObjectInfoDB()
	{
		m_strFileName		= "XMLObjectInfoDB";
		m_strByteFileName 	= "ByteObjectInfoDB";
	}

	public override void Initialize()
	{
		m_pData.Clear();
	}

	public override bool IsLoadTable()
	{
		return (0 != m_pData.Count);
	}
	
	/// <summary>
	/// Reads one node into one record and does not clear earlier rows. Several fields come from
	/// differently named columns: Name from NameString, MoveSpeed from AI_Speed,
	/// ResourcePathByObject from ResourceFile, and ResourcePathByUI from IconFile. Category and
	/// both money types pass through CKHard.
	/// </summary>
	public override bool? LoadXMLTable(XmlNode pNode)
	{
		if(null == pNode) return false;
		ObjectInfo pData = new ObjectInfo();

		pData.ID = GetuInt(pNode, eColumList.CobjectID.ToString());
		pData.Category = CKHard.GetObjectCategory((int)GetInt(pNode, eColumList.Category.ToString()));
		pData.Theme = GetInt(pNode, eColumList.Theme.ToString());
		pData.Name = GetStr(pNode, eColumList.NameString.ToString());
		pData.PossessionLimit = GetInt(pNode, eColumList.PossessionLimit.ToString());
		pData.PlaceB1 = GetInt(pNode, eColumList.Place_B1.ToString());
		pData.PlaceF1 = GetInt(pNode, eColumList.Place_F1.ToString());
		pData.ReturnType = CKHard.GetGoodsType((int)GetInt(pNode, eColumList.MoneyType.ToString()));
		pData.ReturnPrice = GetInt(pNode, eColumList.ReturnPrice.ToString());
		pData.PiyoMoneyType = CKHard.GetGoodsType((int)GetInt(pNode, eColumList.PiyoMoneyType.ToString()));
		pData.PiyoResalePrice = GetInt(pNode, eColumList.PiyoResalePrice.ToString());
		pData.GridSize = new Grid();
		pData.GridSize.X = GetInt(pNode, eColumList.Size_1.ToString());
		pData.GridSize.Y = GetInt(pNode, eColumList.Size_2.ToString());
		pData.HasAnimation = GetBool(pNode, eColumList.Animation.ToString());
		pData.MoveSpeed = GetFloat(pNode, eColumList.AI_Speed.ToString());
		pData.SoundType = GetInt(pNode, eColumList.Sound_Type.ToString());
		pData.Sound = GetInt(pNode, eColumList.Sound.ToString());
		pData.StringIDDescription = GetuInt(pNode, eColumList.StringID_Description.ToString());
		pData.ResourcePathByObject = GetStr(pNode, eColumList.ResourceFile.ToString());
		pData.ResourcePathByUI = GetStr(pNode, eColumList.IconFile.ToString());

		AddData(pData.ID, pData);
		return true;
	}

	public override bool? LoadBytesTable(byte[] pByte)
	{
		if(null == pByte) return false;
		// The clear makes a byte load a full replacement rather than a merge.
		Initialize();
		CKSerializer pSerializer = new CKSerializer(pByte);
		int iNum = pSerializer.DeserializeInt();
		for(int i = 0; i < iNum; i++)
		{
			// The key read here is what AddData uses, separately from ID. The field reads below
			// must keep exactly the order written in GetBytesTable.
			uint iKey = pSerializer.DeserializeuInt();
			ObjectInfo pData = new ObjectInfo();

			pData.ID = pSerializer.DeserializeuInt();
			pData.Category = CKHard.GetObjectCategory(pSerializer.DeserializeInt());
			pData.Theme = pSerializer.DeserializeInt();
			pData.Name = pSerializer.DeserializeString();
			pData.PossessionLimit = pSerializer.DeserializeInt();
			pData.PlaceB1 = pSerializer.DeserializeInt();
			pData.PlaceF1 = pSerializer.DeserializeInt();
			pData.ReturnType = CKHard.GetGoodsType(pSerializer.DeserializeInt());
			pData.ReturnPrice = pSerializer.DeserializeInt();
			pData.PiyoMoneyType = CKHard.GetGoodsType(pSerializer.DeserializeInt());
			pData.PiyoResalePrice = pSerializer.DeserializeInt();
			pData.GridSize = new Grid();
			pData.GridSize.X = pSerializer.DeserializeInt();
			pData.GridSize.Y = pSerializer.DeserializeInt();
			pData.HasAnimation = pSerializer.DeserializeBool();
			pData.MoveSpeed = pSerializer.DeserializeFloat();
			pData.SoundType = pSerializer.DeserializeInt();
			pData.Sound = pSerializer.DeserializeInt();
			pData.StringIDDescription = pSerializer.DeserializeuInt();
			pData.ResourcePathByObject = pSerializer.DeserializeString();
			pData.ResourcePathByUI = pSerializer.DeserializeString();

			AddData(iKey, pData);
		}
		return true;
	}

	public override byte[] GetBytesTable()
	{
		if(false == IsLoadTable())
			LoadXML(m_strFileName);
		if(false == IsLoadTable()) return null;
		CKSerializer pSerializer = new CKSerializer();
		// Layout is the count, then per row the key and twenty fields, with the three enums
		// written as ints and the grid split into X then Y. That makes 21 values per row.
		pSerializer.Serialize(m_pData.Count);
		foreach(KeyValuePair<uint, ObjectInfo> itData in m_pData)
		{
			pSerializer.Serialize(itData.Key);
			pSerializer.Serialize(itData.Value.ID);
			pSerializer.Serialize((int)itData.Value.Category);
			pSerializer.Serialize(itData.Value.Theme);
			pSerializer.Serialize(itData.Value.Name);
			pSerializer.Serialize(itData.Value.PossessionLimit);
			pSerializer.Serialize(itData.Value.PlaceB1);
			pSerializer.Serialize(itData.Value.PlaceF1);
			pSerializer.Serialize((int)itData.Value.ReturnType);
			pSerializer.Serialize(itData.Value.ReturnPrice);
			pSerializer.Serialize((int)itData.Value.PiyoMoneyType);
			pSerializer.Serialize(itData.Value.PiyoResalePrice);
			pSerializer.Serialize(itData.Value.GridSize.X);
			pSerializer.Serialize(itData.Value.GridSize.Y);
			pSerializer.Serialize(itData.Value.HasAnimation);
			pSerializer.Serialize(itData.Value.MoveSpeed);
			pSerializer.Serialize(itData.Value.SoundType);
			pSerializer.Serialize(itData.Value.Sound);
			pSerializer.Serialize(itData.Value.StringIDDescription);
			pSerializer.Serialize(itData.Value.ResourcePathByObject);
			pSerializer.Serialize(itData.Value.ResourcePathByUI);
		}
		return pSerializer.ByteArray;
	}

	void AddData(uint iKey, ObjectInfo pData)
	{
		// A repeated key keeps the first row; the new one is dropped, and the error is logged only
		// when SelectServerSetting.m_ShowLog is set.
		if(true == m_pData.ContainsKey(iKey))
		{
			if(SelectServerSetting.m_ShowLog)
				UnityEngine.Debug.LogError(String.Format("XML중복키 발견!!! (XML : {0}, iKey : {1})", m_strFileName, iKey));
			return;
		}
		m_pData.Add(iKey, pData);
	}
	
	public override ICollection GetData()
	{
		if(false == IsLoadTable())
			LoadBytes(m_strByteFileName);
		return m_pData;
	}
	/// <summary>
	/// Same live dictionary as GetData, typed for direct use; edits through it change the table.
	/// </summary>
	public Dictionary<uint, ObjectInfo> GetContainer()
	{
		if(false == IsLoadTable())
			LoadBytes(m_strByteFileName);
		return m_pData;
	}

	public ObjectInfo GetInfo(uint iKey)
	{
		if(false == IsLoadTable())
			LoadBytes(m_strByteFileName);
		// A miss hands back a new blank ObjectInfo, not null, and does not add it to the table.
		if(false == m_pData.ContainsKey(iKey))
			return new ObjectInfo();
		return m_pData[iKey];
	}
}
