/*
 * Stores one recipe definition per integer key and fills it either from XML nodes, one node per
 * LoadXMLTable call, or from a byte blob written by GetBytesTable. RecipeData holds a single row
 * and also answers filter questions against category bitmasks and theme lists. Every public
 * accessor checks whether the dictionary is empty and, if it is, loads the byte file first. An
 * empty table therefore counts as unloaded, and the load is retried on every access. GetBytesTable
 * and LoadBytesTable must keep exactly the same field order, because the byte stream carries no
 * field names.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using System.Linq;
using System;

using Cook2;

/// <summary>
/// One recipe row. The loaders below fill every field except RetentionIndex and IsNew, whose values
/// come only from code that sets them directly.
/// </summary>
public class RecipeData : Cook2.MVC.IModel
{
	public int					id;
	public int					Active;
	public string				name;
	public int					descriptionStringID;
	public int					possessionLimit;
	public RecipeUseType		useType;
	public uint					targetRecipeID;
	public int					rareStar;
	public bool					isPurpleCard;
	public CRecipeCategory		mainCategory;
	public CRecipeFoodCategory	foodCategory;
	public int					themeID;
	public int					vitalCost;
	public int					cookCost;
	public float				cookTime;
	public int					cookPrice;
	public int					cookQuantity;
	public int					maxQuantity;
	public int					flavor;
	public int					maxDeepFlavor;
	public int					synthesisExp;
	public int					maxOverLevel;
	public int					maxCookPoint;
	public int					expertExp;
	public int					utensilType;
	public RecipeEffectType		freshEffect;
	public string				resourcePath;
	public string				iconFile;
	public int					RetentionIndex;
	public bool					IsNew;

	/// <summary>
	/// Treats category as a bitmask in which bit n stands for the category whose int value is n.
	/// For example, if mainCategory casts to 3, the bit tested is 1 &lt;&lt; 3 = 8, so a mask of 10
	/// (binary 1010) matches and a mask of 4 does not. A recipe whose own category is All matches
	/// any mask, including 0.
	/// </summary>
	public bool HasCategory( int category )
	{
		if( mainCategory == CRecipeCategory.All ) return true;
		return ( category & ( 1 << (int)mainCategory ) ) != 0;
	}

	/// <summary>
	/// Same bitmask test as HasCategory, applied to foodCategory. A recipe whose own food category
	/// is All matches every flag value.
	/// </summary>
	public bool HasFoodCategory( int foodCategoryFlag )
	{
		if( foodCategory == CRecipeFoodCategory.All ) return true;
		return ( foodCategoryFlag & ( 1 << (int)foodCategory ) ) != 0;
	}

	/// <summary>
	/// Unlike the category tests, an empty theme list matches nothing. A themeID of 0 is looked up
	/// as theme 10, so with themeIDs {10} a recipe with themeID 0 returns true, while one with
	/// themeID 5 returns false.
	/// </summary>
	public bool HasTheme( List<uint> themeIDs )
	{
		if( themeIDs.Count == 0 ) return false;

		int iTheme = themeID;
		if( iTheme == 0 ) iTheme = 10;

		return themeIDs.Contains( (uint)iTheme );
	}
}

/// <summary>
/// Recipe table keyed by recipe id, built on the CKBaseTable load and serialize hooks.
/// </summary>
public class XMLRecipeInfoDB : CKBaseTable
{
	/// <summary>
	/// LoadXMLTable uses only the member names, through ToString, as XML column names, so renaming
	/// a member changes which column is read. The numeric values are not used.
	/// </summary>
	public enum eColumList : int
	{
		RecipeID = 0,
		Active,
		NameStringID,
		StringID_Description,
		PossessionLimit,
		UseType,
		TargetRecipe,
		RareStar,
		PurpleCard,
		Category_Main,
		Category_Food,
		Category_Theme,
		Cost_Vital,
		Cost_Cook,
		CookTime,
		Dish_Price,
		Dish_Quantity,
		Max_Quantity,
		DeepFlavor,
		Max_DeepFlavor,
		SynthesisExp,
		Max_OverLevel,
		Max_CookPoint,
		ExpertExp,
		Cookware,
		FreshEffect,
		ResourceName,
		IconFile,
	};

    /// <summary>
    /// An empty dictionary doubles as the "not loaded" signal that IsLoadTable and the lazy
    /// accessors rely on.
    /// </summary>
    private Dictionary<int, RecipeData> m_pData = new Dictionary<int, RecipeData>();

    /// <summary>
    /// The two names are passed to LoadXML and LoadBytes when the table loads itself lazily. The
    /// XML name also appears in the duplicate-key log.
    /// </summary>
    public XMLRecipeInfoDB()
    {
        m_strFileName = "XMLRecipeInfoDB";
        m_strByteFileName = "ByteRecipeInfoDB";
    }

    public override void Initialize()
    {
        m_pData.Clear();
    }

    public override bool IsLoadTable()
    {
        if (0 == m_pData.Count) return false;
        return true;
    }

	/// <summary>
	/// Builds one row from one node. Enum columns are read as ints and converted through CKHard.
	/// The row's own id becomes the key. It returns true even when AddData drops the row as a
	/// duplicate.
	/// </summary>
	public override bool? LoadXMLTable( XmlNode pNode )
	{
		if( pNode == null ) {
		    return false;
		}

		RecipeData pData = new RecipeData();

		pData.id = GetInt( pNode, eColumList.RecipeID.ToString() );
		pData.Active = GetInt( pNode, eColumList.Active.ToString() );
		pData.name = GetStr( pNode, eColumList.NameStringID.ToString() );
		pData.descriptionStringID = GetInt( pNode, eColumList.StringID_Description.ToString() );
		pData.possessionLimit = GetInt( pNode, eColumList.PossessionLimit.ToString() );
		pData.useType = CKHard.GetRecipeUseType( GetInt( pNode, eColumList.UseType.ToString() ) );
		pData.targetRecipeID = GetuInt( pNode, eColumList.TargetRecipe.ToString() );
		pData.rareStar = GetInt( pNode, eColumList.RareStar.ToString() );
		pData.isPurpleCard = GetBool( pNode, eColumList.PurpleCard.ToString() );
		pData.mainCategory = CKHard.GetRecipeCategory( GetInt( pNode, eColumList.Category_Main.ToString() ) );
		pData.foodCategory = CKHard.GetRecipeFoodCategory( GetInt( pNode, eColumList.Category_Food.ToString() ) );
		pData.themeID = GetInt( pNode, eColumList.Category_Theme.ToString() );
		pData.vitalCost = GetInt( pNode, eColumList.Cost_Vital.ToString() );
		pData.cookCost = GetInt( pNode, eColumList.Cost_Cook.ToString() );
		pData.cookTime = GetFloat( pNode, eColumList.CookTime.ToString() );
		pData.cookPrice = GetInt( pNode, eColumList.Dish_Price.ToString() );
		pData.cookQuantity = GetInt( pNode, eColumList.Dish_Quantity.ToString() );
		pData.maxQuantity = GetInt( pNode, eColumList.Max_Quantity.ToString() );
		pData.flavor = GetInt( pNode, eColumList.DeepFlavor.ToString() );
		pData.maxDeepFlavor = GetInt( pNode, eColumList.Max_DeepFlavor.ToString() );
		pData.synthesisExp = GetInt( pNode, eColumList.SynthesisExp.ToString() );
		pData.maxOverLevel = GetInt( pNode, eColumList.Max_OverLevel.ToString() );
		pData.maxCookPoint = GetInt( pNode, eColumList.Max_CookPoint.ToString() );
		pData.expertExp = GetInt( pNode, eColumList.ExpertExp.ToString() );
		pData.utensilType = GetInt( pNode, eColumList.Cookware.ToString() );
		pData.freshEffect = CKHard.GetRecipeEffectType( GetInt( pNode, eColumList.FreshEffect.ToString() ) );
		pData.resourcePath = GetStr( pNode, eColumList.ResourceName.ToString() );
		pData.iconFile = GetStr( pNode, eColumList.IconFile.ToString() );

		AddData( pData.id, pData );
		return true;
	}

	/// <summary>
	/// Expects an int count, then for each entry an int key followed by the fields in the order
	/// GetBytesTable writes them. The dictionary is cleared first, so a byte load replaces earlier
	/// content, while XML loads only add to it.
	/// </summary>
	public override bool? LoadBytesTable( byte[] pByte )
	{
		if( pByte == null ) return false;

		Initialize();
		CKSerializer pSer = new CKSerializer( pByte );

		int iListCount = pSer.DeserializeInt();
		for( int i = 0; i < iListCount; ++i ) {
			int iKey = pSer.DeserializeInt();
			RecipeData pData = new RecipeData();

			pData.id = pSer.DeserializeInt();
			pData.Active = pSer.DeserializeInt();
			pData.name = pSer.DeserializeString();
			pData.descriptionStringID = pSer.DeserializeInt();
			pData.possessionLimit = pSer.DeserializeInt();
			pData.useType = CKHard.GetRecipeUseType( pSer.DeserializeInt() );
			pData.targetRecipeID = pSer.DeserializeuInt();
			pData.rareStar = pSer.DeserializeInt();
			pData.isPurpleCard = pSer.DeserializeBool();
			pData.mainCategory = CKHard.GetRecipeCategory( pSer.DeserializeInt() );
			pData.foodCategory = CKHard.GetRecipeFoodCategory( pSer.DeserializeInt() );
			pData.themeID = pSer.DeserializeInt();
			pData.vitalCost = pSer.DeserializeInt();
			pData.cookCost = pSer.DeserializeInt();
			pData.cookTime = pSer.DeserializeFloat();
			pData.cookPrice = pSer.DeserializeInt();
			pData.cookQuantity = pSer.DeserializeInt();
			pData.maxQuantity = pSer.DeserializeInt();
			pData.flavor = pSer.DeserializeInt();
			pData.maxDeepFlavor = pSer.DeserializeInt();
			pData.synthesisExp = pSer.DeserializeInt();
			pData.maxOverLevel = pSer.DeserializeInt();
			pData.maxCookPoint = pSer.DeserializeInt();
			pData.expertExp = pSer.DeserializeInt();
			pData.utensilType = pSer.DeserializeInt();
			pData.freshEffect = CKHard.GetRecipeEffectType( pSer.DeserializeInt() );
			pData.resourcePath = pSer.DeserializeString();
			pData.iconFile = pSer.DeserializeString();

			AddData( iKey, pData );
		}
		return true;
	}

	/// <summary>
	/// If the table is empty it fills itself from XML first, and it returns null if it is still
	/// empty. Enums are written as ints, which LoadBytesTable turns back through CKHard.
	/// </summary>
	public override byte[] GetBytesTable()
	{
		if( !IsLoadTable() ) LoadXML( m_strFileName );
		if( !IsLoadTable() ) return null;

		CKSerializer pSer = new CKSerializer();

		pSer.Serialize( m_pData.Count );
		foreach( KeyValuePair< int, RecipeData > pair in m_pData ) {
			pSer.Serialize( pair.Key );
			pSer.Serialize( pair.Value.id );
			pSer.Serialize( pair.Value.Active );
			pSer.Serialize( pair.Value.name );
			pSer.Serialize( pair.Value.descriptionStringID );
			pSer.Serialize( pair.Value.possessionLimit );
			pSer.Serialize( (int)pair.Value.useType );
			pSer.Serialize( pair.Value.targetRecipeID );
			pSer.Serialize( pair.Value.rareStar );
			pSer.Serialize( pair.Value.isPurpleCard );
			pSer.Serialize( (int)pair.Value.mainCategory );
			pSer.Serialize( (int)pair.Value.foodCategory );
			pSer.Serialize( pair.Value.themeID );
			pSer.Serialize( pair.Value.vitalCost );
			pSer.Serialize( pair.Value.cookCost );
			pSer.Serialize( pair.Value.cookTime );
			pSer.Serialize( pair.Value.cookPrice );
			pSer.Serialize( pair.Value.cookQuantity );
			pSer.Serialize( pair.Value.maxQuantity );
			pSer.Serialize( pair.Value.flavor );
			pSer.Serialize( pair.Value.maxDeepFlavor );
			pSer.Serialize( pair.Value.synthesisExp );
			pSer.Serialize( pair.Value.maxOverLevel );
			pSer.Serialize( pair.Value.maxCookPoint );
			pSer.Serialize( pair.Value.expertExp );
			pSer.Serialize( pair.Value.utensilType );
			pSer.Serialize( (int)pair.Value.freshEffect );
			pSer.Serialize( pair.Value.resourcePath );
			pSer.Serialize( pair.Value.iconFile );
		}

		return pSer.ByteArray;
	}

	/// <summary>
	/// The first row with a given key wins. Later duplicates are always dropped, but they are
	/// logged only when SelectServerSetting.m_ShowLog is set.
	/// </summary>
	void AddData( int iKey, RecipeData pData )
	{
		if( m_pData.ContainsKey( iKey ) ) {
			if( SelectServerSetting.m_ShowLog )
				UnityEngine.Debug.LogError( string.Format( "XML중복키 발견!!! (XML : {0}, iKey : {1})", m_strFileName, iKey ) );
			return;
		}
		m_pData.Add( iKey, pData );
	}

    /// <summary>
    /// Returns the live dictionary rather than a copy, so changes a caller makes affect every later
    /// lookup.
    /// </summary>
    public override ICollection GetData()
    {
        if (!IsLoadTable()) LoadBytes(m_strByteFileName);
        return m_pData;
    }

    public Dictionary<int, RecipeData> GetContainer()
    {
        if( !IsLoadTable() ) LoadBytes( m_strByteFileName );
        return m_pData;
    }

    /// <summary>
    /// A missing key yields a new RecipeData with default fields (id 0, null strings), never null.
    /// Callers must check the fields to detect a miss, and changes to that object are not stored in
    /// the table.
    /// </summary>
    public RecipeData GetInfo(int iKey)
    {
        if (!IsLoadTable()) LoadBytes(m_strByteFileName);

        if (!m_pData.ContainsKey(iKey))
        {
			return new RecipeData();
        }

        return m_pData[iKey];
    }
}
