/*
 * Shop product rows are loaded into a dictionary keyed by product ID, either one XML node at a
 * time through LoadXMLTable or all at once from a packed byte array through LoadBytesTable, and
 * GetBytesTable writes that dictionary back out in the same field order the byte loader reads.
 * Every lookup first checks whether the dictionary is empty and, if so, loads the byte file before
 * answering. Rows that repeat a key are dropped, so the first one read wins. GetInfoByUnitType
 * adds optional filtering by date window and active flag on top of the loaded rows.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using System.Xml;
using Cook2;

public class ShopInfo : Cook2.MVC.IModel
{
    public UInt32 ShopID;
    /// <summary>
    /// Kept as text and only turned into DateTime inside GetInfoByUnitType when date checking is
    /// requested, so a value DateTime.Parse cannot read only fails there.
    /// </summary>
    public string StartDate;
    public string EndDate;
    public bool IsActive;
    /// <summary>
    /// The enum fields below are stored as Int32 in the byte form and mapped back through the
    /// CKHard converters on both load paths.
    /// </summary>
    public MarketType Market;
    public CShopMenuTabType MenuTab;
    public int Order;
    public int day;
    public UnitType UnitType;
    public UInt32 ReferenceID;
    public int Count;
    public int Bonus;
    public Cook2.CGoodsType MoneyType;
    public float Price;
    public float Discount;
    public string ChargeCode;
    public int RestrictionCount;
    public ShopTagType TagType;
    public UInt32 NameIndex;
    public UInt32 DescriptionIndex;
    public string ResourcePath;
}

public class XMLShopInfoDB : CKBaseTable
{
	// 현재 이 XML에서 로드한 데이터의 컨테이너
	private Dictionary<UInt32, ShopInfo> m_pData = new Dictionary<UInt32, ShopInfo>();
	
	// XML 생성자에서 로드할 xml, byte 파일 이름을 지정 해 줍니다.
	public XMLShopInfoDB()
	{
		// XML 파일 이름을 지정 합니다.
		m_strFileName = "XMLShopInfoDB";
		// ByteXML 파일 이름 지정 합니다.
		m_strByteFileName = "ByteShopInfoDB";
	}
	
	// 멤버 초기화
	public override void Initialize()
	{
		m_pData.Clear();
	}
	
	public override bool IsLoadTable()
	{
		// Loaded state is judged by count alone, so a table with zero rows looks unloaded and each
		// accessor will try to load it again.
		return (0 == m_pData.Count) ? false : true;
	}
	
	// XML을 로드 할 때 XMLTable 한 줄 lodXML() 에서 호출 함.
	public override Nullable<bool> LoadXMLTable(XmlNode pNode)
	{
		// 잘못된 node를 읽은 상황
		if(null == pNode)
		{
			return new Nullable<bool>(false);
		}

		ShopInfo pData = new ShopInfo();
		// The ProductID column becomes ShopID, which is also the dictionary key passed to AddData
		// below.
		pData.ShopID = GetuInt(pNode, eColumList.ProductID.ToString());
		pData.StartDate = GetStr(pNode, eColumList.StartDate.ToString());
		pData.EndDate = GetStr(pNode, eColumList.EndDate.ToString());
		pData.IsActive = GetBool(pNode, eColumList.Active.ToString());
		// Raw column integers are mapped to enums by CKHard, the same conversion LoadBytesTable
		// applies to the serialized Int32 values.
		pData.Market = CKHard.GetMarketType(GetInt(pNode, eColumList.Market.ToString()));
		pData.MenuTab = CKHard.GetShopMenuTabType(GetInt(pNode, eColumList.MenuTab.ToString()));
		pData.Order = GetInt(pNode, eColumList.Order.ToString());
		pData.day = GetInt(pNode, eColumList.Day.ToString());
		pData.UnitType = CKHard.GetUnitType(GetInt(pNode, eColumList.Unit_Type.ToString()));
		pData.ReferenceID = GetuInt(pNode, eColumList.Unit_ID.ToString());
		pData.Count = GetInt(pNode, eColumList.Unit_Count.ToString());
		pData.Bonus = GetInt(pNode, eColumList.Unit_Bonus.ToString());
		pData.MoneyType = CKHard.GetGoodsType(GetInt(pNode, eColumList.MoneyType.ToString()));
		pData.Price = GetFloat(pNode, eColumList.Price.ToString());
		pData.Discount = GetFloat(pNode, eColumList.Discount.ToString());
		pData.ChargeCode = GetStr(pNode, eColumList.ChargeCode.ToString());
		pData.RestrictionCount = GetInt(pNode, eColumList.RestrictionCount.ToString());
		pData.TagType = CKHard.GetShopTagType(GetInt(pNode, eColumList.Tag.ToString()));
		pData.NameIndex = GetuInt(pNode, eColumList.StringID_Name.ToString());
		pData.DescriptionIndex = GetuInt(pNode, eColumList.StringID_Description.ToString());
		pData.ResourcePath = GetStr(pNode, eColumList.IconFile.ToString());
		AddData(pData.ShopID, pData);

		return new Nullable<bool>(true);
	}
	
	// byte file 로드 할 떄 byte 한 줄마다 Serialize 호출 함.
	public override Nullable<bool> LoadBytesTable(byte[] pByte)
	{
		// 잘못된 node를 읽은 상황
		if(null == pByte)
		{
			return new Nullable<bool>(false);
		}
			
		// Clearing first makes a byte load replace the current rows; LoadXMLTable does not clear,
		// so XML rows add to whatever is already held.
		Initialize();
		CKSerializer cKSerializer = new CKSerializer(pByte);
		// Layout is a row count, then for each row its key followed by the fields in exactly the
		// order GetBytesTable writes them.
		Int32 Count = cKSerializer.DeserializeInt();
		for (Int32 i = 0; i < Count; ++i)
		{
			// The key is read separately from ShopID; from XML it is written as ShopID, so the two
			// match for data produced by GetBytesTable.
			UInt32 Key = cKSerializer.DeserializeuInt();
			ShopInfo pData = new ShopInfo();
			pData.ShopID = cKSerializer.DeserializeuInt();
			pData.StartDate = cKSerializer.DeserializeString();
			pData.EndDate = cKSerializer.DeserializeString();
			pData.IsActive = cKSerializer.DeserializeBool();
			pData.Market = CKHard.GetMarketType(cKSerializer.DeserializeInt());
			pData.MenuTab = CKHard.GetShopMenuTabType(cKSerializer.DeserializeInt());
			pData.Order = cKSerializer.DeserializeInt();
			pData.day = cKSerializer.DeserializeInt();
			pData.UnitType = CKHard.GetUnitType(cKSerializer.DeserializeInt());
			pData.ReferenceID = cKSerializer.DeserializeuInt();
			pData.Count = cKSerializer.DeserializeInt();
			pData.Bonus = cKSerializer.DeserializeInt();
			pData.MoneyType = CKHard.GetGoodsType(cKSerializer.DeserializeInt());
			pData.Price = cKSerializer.DeserializeFloat();
			pData.Discount = cKSerializer.DeserializeFloat();
			pData.ChargeCode = cKSerializer.DeserializeString();
			pData.RestrictionCount = cKSerializer.DeserializeInt();
			pData.TagType = CKHard.GetShopTagType(cKSerializer.DeserializeInt());
			pData.NameIndex = cKSerializer.DeserializeuInt();
			pData.DescriptionIndex = cKSerializer.DeserializeuInt();
			pData.ResourcePath = cKSerializer.DeserializeString();
			AddData(Key, pData);
		}
		return new Nullable<bool>(true);
	}
	
	// xml 로드 후 BGIXmlLoader에서 바이트로 변환 할 때
	public override byte[] GetBytesTable()
	{
		// 로드 하지 않았으면 로드 한 다음 데이타 넘겨준다. 한 개도 없으면 null
		if(false == IsLoadTable())
		{
			// With nothing held, the XML source is parsed first; if it still yields no rows the
			// method returns null rather than an empty array.
			LoadXML(m_strFileName);
		}
		if (false == IsLoadTable())
		{
			return null;
		}
		CKSerializer cKSerializer = new CKSerializer();
		// Any field added, removed or reordered here must be changed the same way in
		// LoadBytesTable, or every later value in the stream is read into the wrong field.
		cKSerializer.Serialize(m_pData.Count);
		foreach (KeyValuePair<UInt32, ShopInfo> Pair in m_pData)
		{
			cKSerializer.Serialize(Pair.Key);
			cKSerializer.Serialize(Pair.Value.ShopID);
			cKSerializer.Serialize(Pair.Value.StartDate);
			cKSerializer.Serialize(Pair.Value.EndDate);
			cKSerializer.Serialize(Pair.Value.IsActive);
			// Enums are cast to Int32 so they round-trip through DeserializeInt and the CKHard
			// converters.
			cKSerializer.Serialize((Int32)Pair.Value.Market);
			cKSerializer.Serialize((Int32)Pair.Value.MenuTab);
			cKSerializer.Serialize(Pair.Value.Order);
			cKSerializer.Serialize(Pair.Value.day);
			cKSerializer.Serialize((Int32)Pair.Value.UnitType);
			cKSerializer.Serialize(Pair.Value.ReferenceID);
			cKSerializer.Serialize(Pair.Value.Count);
			cKSerializer.Serialize(Pair.Value.Bonus);
			cKSerializer.Serialize((Int32)Pair.Value.MoneyType);
			cKSerializer.Serialize(Pair.Value.Price);
			cKSerializer.Serialize(Pair.Value.Discount);
			cKSerializer.Serialize(Pair.Value.ChargeCode);
			cKSerializer.Serialize(Pair.Value.RestrictionCount);
			cKSerializer.Serialize((Int32)Pair.Value.TagType);
			cKSerializer.Serialize(Pair.Value.NameIndex);
			cKSerializer.Serialize(Pair.Value.DescriptionIndex);
			cKSerializer.Serialize(Pair.Value.ResourcePath);
		}
		return cKSerializer.ByteArray;
	}
	
	// 데이터를 넣을 때 중복체크 부분
	void AddData(UInt32 iKey, ShopInfo pData)
	{
		// 중복 체크
		if (m_pData.ContainsKey(iKey))
		{
			// A second row with an existing key, for example two rows with ID 100, is dropped; the
			// log line appears only when the ShowLog flag is set.
			if(SelectServerSetting.m_ShowLog == true)
			{
				Debug.LogError(string.Format("XML중복키 발견!!! (XML : {0}, iKey : {1})", m_strFileName, iKey));
			}
			return;
		}
		m_pData.Add(iKey, pData);
	}
	
	// 현재 데이타 ICollection return
	public override ICollection GetData()
	{
		// 로드 하지 않았으면 byte 파일에서 로드 한 다음 데이타 넘겨준다.
		if(false == IsLoadTable())
		{
			LoadBytes(m_strByteFileName);
		}
		return m_pData;
	}
	
	/// <summary>
	/// Returns the table's own dictionary rather than a copy, so callers that modify it change the
	/// shared data.
	/// </summary>
	public Dictionary<UInt32, ShopInfo> GetContainer()
	{
		// 로드 하지 않았으면 byte 파일에서 로드 한 다음 데이타 넘겨준다.
		if (false == IsLoadTable())
		{
			LoadBytes(m_strByteFileName);
		}
		return m_pData;
	}
	
	public ShopInfo GetInfo(UInt32 iKey)
	{
		// 로드 하지 않았으면 byte 파일에서 로드 한 다음 데이타 넘겨준다.
		if(false == IsLoadTable())
		{
			LoadBytes(m_strByteFileName);
		}
        
		if(false == m_pData.ContainsKey(iKey))
		{
			// An unknown ID yields null, so callers must check before using the result.
			return null;
		}
		
		return m_pData[iKey];
	}

    public List<ShopInfo> GetInfoByUnitType(UnitType unitType, bool checkData = false, bool checkActive = false)
    {
        if (false == IsLoadTable())
        {
            LoadBytes(m_strByteFileName);
        }

        if (m_pData == null)
        {
            return null;
        }

        List<ShopInfo> shopInfoList = new List<ShopInfo>();

        foreach(var item in m_pData.Values)
        {
            if (item.UnitType != unitType) continue;

            if (checkData == true)
            {
                // DateTime.Parse throws on null or unreadable StartDate or EndDate text, so date
                // checking needs well-formed values in every row of the requested unit type.
                DateTime start = DateTime.Parse(item.StartDate);
                DateTime end = DateTime.Parse(item.EndDate);
                System.DateTime now = ServerTime.Now;
                // A row is kept only when start <= now <= end, both ends inclusive; the end check
                // reads ServerTime.Now again instead of reusing now.
                if (now.Ticks < start.Ticks || ServerTime.Now.Ticks > end.Ticks) continue;
            }

            // With checkActive false, inactive rows are returned too.
            if(checkActive == true && item.IsActive == false)
            {
                continue;
            }

            shopInfoList.Add(item);
        }
        
        return shopInfoList;
    }

    // 테이블 컬럼 enum
    public enum eColumList
	{
		/// <summary>
		/// Each name is used through ToString() as the XML column name, so renaming a member breaks
		/// the matching column read.
		/// </summary>
		ProductID,
		StartDate,
		EndDate,
		Active,
		Market,
		MenuTab,
		Order,
		Day,
		Unit_Type,
		Unit_ID,
		Unit_Count,
		Unit_Bonus,
		MoneyType,
		Price,
		Discount,
		ChargeCode,
		RestrictionCount,
		Tag,
		StringID_Name,
		StringID_Description,
		IconFile,
	}
}
