/*
 * Holds the guide-quest table as a dictionary of GuideQuestInfo keyed by GuideQuestID. It is
 * filled either one XML row node at a time or all at once from a packed byte table, and can turn
 * the loaded table back into that byte form. Each record's viewer list holds at most one
 * button-arrow entry, up to four common resource entries and at most one Pecori entry, always in
 * that order. The byte format gives every record the same fixed set of slots, so GetBytesTable
 * pads missing entries with "-" and zeros and LoadBytesTable drops those padded slots again. The
 * lookup methods load the byte table lazily when the dictionary is empty, then answer by key or by
 * QuestID, the latter sorted by Order through SortByGuideQuestOrder.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using UnityEngine;

using Cook2;

public class XMLGuideQuestInfoDB : CKBaseTable
{
	/// <summary>
	/// Member names are passed through ToString() as the column names for the base-class getters,
	/// so each name must match its XML column exactly; renaming a member changes which column is
	/// read. The four numbered groups feed the four common guide slots of the viewer list.
	/// </summary>
	public enum eColumnList
	{
		GuideID,
		PanelName,
		QuestID,
		Interaction,
		Order,
		GuideArrow,
		ButtonName,
		Resource01,
		Clip01,
		Position01_X,
		Position01_Y,
		Rotation01,
		Resource02,
		Clip02,
		Position02_X,
		Position02_Y,
		Rotation02,
		Resource03,
		Clip03,
		Position03_X,
		Position03_Y,
		Rotation03,
		Resource04,
		Clip04,
		Position04_X,
		Position04_Y,
		Rotation04,
		Pecori,
		PecoriPosition,
		StringID,
	}

	/// <summary>
	/// Marks an unused resource or Pecori slot; the loaders skip any slot whose resource is null,
	/// empty or this value, and GetBytesTable writes it into padded slots so the reader skips them
	/// again.
	/// </summary>
	private const string EMPTY_STRING = "-";

	/// <summary>
	/// Keyed by GuideQuestID, and AddData keeps the first record for a repeated key. Its Count
	/// doubles as the loaded flag in IsLoadTable.
	/// </summary>
	private Dictionary<uint, GuideQuestInfo> m_pData = new Dictionary<uint, GuideQuestInfo>();

	/// <summary>
	/// The XML name is used by GetBytesTable when it must load from XML; the byte name is used by
	/// the lookup methods when they load lazily.
	/// </summary>
	public XMLGuideQuestInfoDB()
	{
		m_strFileName = "XMLGuideQuestInfoDB";
		m_strByteFileName = "ByteGuideQuestInfoDB";
	}

	/// <summary>
	/// Only empties the table; LoadBytesTable calls it before reading, while LoadXMLTable does not.
	/// </summary>
	public override void Initialize()
	{
		m_pData.Clear();
	}

	/// <summary>
	/// An empty table counts as not loaded, so a source that yields no rows is loaded again on
	/// every lookup call.
	/// </summary>
	public override bool IsLoadTable()
	{
		return (0 != m_pData.Count);
	}

	/// <summary>
	/// Parses one row node and adds it without clearing the table, so repeated calls accumulate
	/// rows; returns false only for a null node. Example: GuideArrow 0, Resource01 "-", Resource02
	/// set and Pecori set give a two-entry viewer list, the Resource02 common entry followed by the
	/// Pecori entry.
	/// </summary>
	public override bool? LoadXMLTable(XmlNode pNode)
	{
		if (pNode == null)
		{
			return false;
		}

		// Starts from a default record; each field below is overwritten from the row.
		GuideQuestInfo tInfo = new GuideQuestInfo( 0, ePanelType.Empty, 0, false, 0 );

		tInfo.GuideQuestID = GetuInt(pNode, eColumnList.GuideID.ToString());
		tInfo.PanelName = convertValueToPanelType( GetInt(pNode, eColumnList.PanelName.ToString()) );
		tInfo.QuestID = GetuInt( pNode, eColumnList.QuestID.ToString() );
		tInfo.Interaction = GetBool(pNode, eColumnList.Interaction.ToString());
		tInfo.Order = GetInt(pNode, eColumnList.Order.ToString());

		// A GuideArrow of zero or below means no button arrow for this row, and ButtonName is then
		// not read.
		int _guideArrow = GetInt(pNode, eColumnList.GuideArrow.ToString());
		if( 0 < _guideArrow )
		{
			ButtonGuideInfo tButtonGuideInfo = new ButtonGuideInfo();

			// GuideArrow values with no matching direction become Empty, but the entry is still
			// added because only the greater-than-zero test decides here.
			tButtonGuideInfo.Direction = convertValueToDirection( _guideArrow );
			tButtonGuideInfo.ButtonType = convertValueToButtonType( GetInt(pNode, eColumnList.ButtonName.ToString()) );

			tInfo.GuideViewerList.Add( tButtonGuideInfo );
		}

		// Each numbered resource group becomes a CommonGuideInfo only when its resource name is
		// present, and its clip, position and rotation columns are read only then. Skipped groups
		// leave no gap, so later groups move up in the list.
		string _resource01 = GetStr(pNode, eColumnList.Resource01.ToString());
		if( !string.IsNullOrEmpty(_resource01) &&
			!_resource01.Equals(EMPTY_STRING) )
		{
			CommonGuideInfo tCommonGuideInfo01 = new CommonGuideInfo();

			tCommonGuideInfo01.ResourceName = _resource01;
			tCommonGuideInfo01.ClipName = GetStr(pNode, eColumnList.Clip01.ToString());
			tCommonGuideInfo01.PositionX = GetFloat(pNode, eColumnList.Position01_X.ToString());
			tCommonGuideInfo01.PositionY = GetFloat(pNode, eColumnList.Position01_Y.ToString());
			tCommonGuideInfo01.Rotation = GetFloat(pNode, eColumnList.Rotation01.ToString());

			tInfo.GuideViewerList.Add( tCommonGuideInfo01 );
		}

		string _resource02 = GetStr(pNode, eColumnList.Resource02.ToString());
		if( !string.IsNullOrEmpty(_resource02) &&
			!_resource02.Equals(EMPTY_STRING) )
		{
			CommonGuideInfo tCommonGuideInfo02 = new CommonGuideInfo();

			tCommonGuideInfo02.ResourceName = _resource02;
			tCommonGuideInfo02.ClipName = GetStr(pNode, eColumnList.Clip02.ToString());
			tCommonGuideInfo02.PositionX = GetFloat(pNode, eColumnList.Position02_X.ToString());
			tCommonGuideInfo02.PositionY = GetFloat(pNode, eColumnList.Position02_Y.ToString());
			tCommonGuideInfo02.Rotation = GetFloat(pNode, eColumnList.Rotation02.ToString());

			tInfo.GuideViewerList.Add( tCommonGuideInfo02 );
		}

		string _resource03 = GetStr(pNode, eColumnList.Resource03.ToString());
		if( !string.IsNullOrEmpty(_resource03) &&
			!_resource03.Equals(EMPTY_STRING) )
		{
			CommonGuideInfo tCommonGuideInfo03 = new CommonGuideInfo();

			tCommonGuideInfo03.ResourceName = _resource03;
			tCommonGuideInfo03.ClipName = GetStr(pNode, eColumnList.Clip03.ToString());
			tCommonGuideInfo03.PositionX = GetFloat(pNode, eColumnList.Position03_X.ToString());
			tCommonGuideInfo03.PositionY = GetFloat(pNode, eColumnList.Position03_Y.ToString());
			tCommonGuideInfo03.Rotation = GetFloat(pNode, eColumnList.Rotation03.ToString());

			tInfo.GuideViewerList.Add( tCommonGuideInfo03 );
		}

		string _resource04 = GetStr(pNode, eColumnList.Resource04.ToString());
		if( !string.IsNullOrEmpty(_resource04) &&
			!_resource04.Equals(EMPTY_STRING) )
		{
			CommonGuideInfo tCommonGuideInfo04 = new CommonGuideInfo();

			tCommonGuideInfo04.ResourceName = _resource04;
			tCommonGuideInfo04.ClipName = GetStr(pNode, eColumnList.Clip04.ToString());
			tCommonGuideInfo04.PositionX = GetFloat(pNode, eColumnList.Position04_X.ToString());
			tCommonGuideInfo04.PositionY = GetFloat(pNode, eColumnList.Position04_Y.ToString());
			tCommonGuideInfo04.Rotation = GetFloat(pNode, eColumnList.Rotation04.ToString());

			tInfo.GuideViewerList.Add( tCommonGuideInfo04 );
		}

		// The Pecori entry goes last, after the button and common entries; GetBytesTable relies on
		// this order.
		string _pecori = GetStr(pNode, eColumnList.Pecori.ToString());
		if( !string.IsNullOrEmpty(_pecori) &&
			!_pecori.Equals(EMPTY_STRING) )
		{
			PecoriGuideInfo tPecoriGuideInfo = new PecoriGuideInfo();

			tPecoriGuideInfo.ResourceName = _pecori;
			// Position is kept as a string, unlike the float positions of the common slots.
			tPecoriGuideInfo.Position = GetStr( pNode, eColumnList.PecoriPosition.ToString() );
			tPecoriGuideInfo.StringID = GetuInt( pNode, eColumnList.StringID.ToString() );
		
			tInfo.GuideViewerList.Add( tPecoriGuideInfo );
		}

		// A GuideQuestID already in the table is ignored by AddData, so the first row with that
		// key wins.
		AddData( tInfo.GuideQuestID, tInfo );

		return true;
	}

	/// <summary>
	/// Reads the table written by GetBytesTable: an int count, then for each record GuideQuestID,
	/// panel, QuestID, Interaction and Order, a direction and button type, four groups of resource,
	/// clip, X, Y and rotation, and a Pecori resource, position and StringID. Every field is read
	/// for every record even when it is padding, so this order must stay in step with
	/// GetBytesTable.
	/// </summary>
	public override bool? LoadBytesTable(byte[] pByte)
	{
		if( pByte == null )
			return false;

		// Clearing first makes a byte load replace any rows already present instead of merging
		// with them.
		Initialize();

		int i;
		int iCount;
		CKSerializer cDeserializer;
		cDeserializer = new CKSerializer(pByte);

		// A count of zero leaves the table empty, so IsLoadTable stays false afterwards.
		iCount = cDeserializer.DeserializeInt();

		for (i=0; i<iCount; i++)
		{
			GuideQuestInfo tInfo = new GuideQuestInfo( 0, ePanelType.Empty, 0, false, 0 );

			tInfo.GuideQuestID = cDeserializer.DeserializeuInt();
			// Panel values without a case in convertValueToPanelType come back as
			// ePanelType.Empty.
			tInfo.PanelName = convertValueToPanelType( cDeserializer.DeserializeInt() );
			tInfo.QuestID = cDeserializer.DeserializeuInt();
			tInfo.Interaction = cDeserializer.DeserializeBool();
			tInfo.Order = cDeserializer.DeserializeInt();

			// Both button fields are always consumed to keep the stream aligned; the entry is kept
			// only when the direction maps to something other than Empty, which also drops unknown
			// direction values.
			ButtonGuideInfo tButtonGuideInfo = new ButtonGuideInfo();
			tButtonGuideInfo.Direction = convertValueToDirection( cDeserializer.DeserializeInt() );
			tButtonGuideInfo.ButtonType = convertValueToButtonType( cDeserializer.DeserializeInt() );
			if( !tButtonGuideInfo.Direction.Equals( ObjectDirection.Empty ) )
			{
				tInfo.GuideViewerList.Add( tButtonGuideInfo );
			}

			// Each common group is read in full and then dropped when its resource name is empty
			// or "-", which is what GetBytesTable writes for padded slots.
			CommonGuideInfo tCommonGuideInfo01 = new CommonGuideInfo();
			tCommonGuideInfo01.ResourceName = cDeserializer.DeserializeString();
			tCommonGuideInfo01.ClipName = cDeserializer.DeserializeString();
			tCommonGuideInfo01.PositionX = cDeserializer.DeserializeFloat();
			tCommonGuideInfo01.PositionY = cDeserializer.DeserializeFloat();
			tCommonGuideInfo01.Rotation = cDeserializer.DeserializeFloat();
			if( !string.IsNullOrEmpty(tCommonGuideInfo01.ResourceName) && !tCommonGuideInfo01.ResourceName.Equals(EMPTY_STRING) )
			{
				tInfo.GuideViewerList.Add( tCommonGuideInfo01 );
			}

			CommonGuideInfo tCommonGuideInfo02 = new CommonGuideInfo();
			tCommonGuideInfo02.ResourceName = cDeserializer.DeserializeString();
			tCommonGuideInfo02.ClipName = cDeserializer.DeserializeString();
			tCommonGuideInfo02.PositionX = cDeserializer.DeserializeFloat();
			tCommonGuideInfo02.PositionY = cDeserializer.DeserializeFloat();
			tCommonGuideInfo02.Rotation = cDeserializer.DeserializeFloat();
			if( !string.IsNullOrEmpty(tCommonGuideInfo02.ResourceName) && !tCommonGuideInfo02.ResourceName.Equals(EMPTY_STRING) )
			{
				tInfo.GuideViewerList.Add( tCommonGuideInfo02 );
			}

			CommonGuideInfo tCommonGuideInfo03 = new CommonGuideInfo();
			tCommonGuideInfo03.ResourceName = cDeserializer.DeserializeString();
			tCommonGuideInfo03.ClipName = cDeserializer.DeserializeString();
			tCommonGuideInfo03.PositionX = cDeserializer.DeserializeFloat();
			tCommonGuideInfo03.PositionY = cDeserializer.DeserializeFloat();
			tCommonGuideInfo03.Rotation = cDeserializer.DeserializeFloat();
			if( !string.IsNullOrEmpty(tCommonGuideInfo03.ResourceName) && !tCommonGuideInfo03.ResourceName.Equals(EMPTY_STRING) )
			{
				tInfo.GuideViewerList.Add( tCommonGuideInfo03 );
			}

			CommonGuideInfo tCommonGuideInfo04 = new CommonGuideInfo();
			tCommonGuideInfo04.ResourceName = cDeserializer.DeserializeString();
			tCommonGuideInfo04.ClipName = cDeserializer.DeserializeString();
			tCommonGuideInfo04.PositionX = cDeserializer.DeserializeFloat();
			tCommonGuideInfo04.PositionY = cDeserializer.DeserializeFloat();
			tCommonGuideInfo04.Rotation = cDeserializer.DeserializeFloat();
			if( !string.IsNullOrEmpty(tCommonGuideInfo04.ResourceName) && !tCommonGuideInfo04.ResourceName.Equals(EMPTY_STRING) )
			{
				tInfo.GuideViewerList.Add( tCommonGuideInfo04 );
			}

			// Pecori fields are read the same way and kept only with a real resource name, so this
			// entry stays last in the list.
			PecoriGuideInfo tPecoriGuideInfo = new PecoriGuideInfo();
			tPecoriGuideInfo.ResourceName = cDeserializer.DeserializeString();
			tPecoriGuideInfo.Position = cDeserializer.DeserializeString();
			tPecoriGuideInfo.StringID = cDeserializer.DeserializeuInt();
			if( !string.IsNullOrEmpty(tPecoriGuideInfo.ResourceName) && !tPecoriGuideInfo.ResourceName.Equals(EMPTY_STRING) )
			{
				tInfo.GuideViewerList.Add( tPecoriGuideInfo );
			}
			
			// Repeated keys inside the byte table are dropped by AddData just as in the XML path.
			AddData( tInfo.GuideQuestID, tInfo );
		}

		return true;
	}

	/// <summary>
	/// Serializes the table into the layout LoadBytesTable reads. If nothing is loaded it first
	/// tries the XML file, and returns null if the table is still empty. Records follow the
	/// dictionary's enumeration order, and the count written first is the dictionary count.
	/// </summary>
	public override byte[] GetBytesTable()
	{
		if (false == IsLoadTable())
			LoadXML(m_strFileName);

		if (false == IsLoadTable())
			return null;

		CKSerializer cSerializer;
		cSerializer = new CKSerializer();

		cSerializer.Serialize(m_pData.Count);

		foreach (KeyValuePair<uint, GuideQuestInfo> value in m_pData)
		{
			cSerializer.Serialize(value.Value.GuideQuestID);
			cSerializer.Serialize( convertPanelTypeToValue(value.Value.PanelName) );
			cSerializer.Serialize(value.Value.QuestID);
			cSerializer.Serialize(value.Value.Interaction);
			cSerializer.Serialize(value.Value.Order);

			// The walker keeps _cnt as the output slot (0 button, 1 to 4 common, 5 Pecori)
			// separate from i, the list index. When the entry at i does not belong in slot _cnt,
			// it writes placeholders and steps i back so the same entry is tried again at a later
			// slot. It expects button, common, then Pecori order, as both loaders build it.
			if( 0 < value.Value.GuideViewerList.Count )
			{
				int _cnt = 0;

				for( int i=0; i<value.Value.GuideViewerList.Count; i++ )
				{
					IGuideViewerInfo iViewerInfo = value.Value.GuideViewerList[i];

					// Slot 0 is the pair of direction and button type.
					if( _cnt.Equals(0) )
					{
						if( iViewerInfo is ButtonGuideInfo )
						{
							cSerializer.Serialize( convertDirectionToValue((iViewerInfo as ButtonGuideInfo).Direction) );
							cSerializer.Serialize( convertButtonTypeToValue((iViewerInfo as ButtonGuideInfo).ButtonType) );

							// When the button is the last entry, the loop ends with it, so all
							// four common slots and the Pecori slot are padded here.
							if( i.Equals(value.Value.GuideViewerList.Count - 1) )
							{
								for( int j=0; j<4; j++ )
								{
									cSerializer.Serialize(EMPTY_STRING);
									cSerializer.Serialize(EMPTY_STRING);
									cSerializer.Serialize( 0f );
									cSerializer.Serialize( 0f );
									cSerializer.Serialize( 0f );
								}

								cSerializer.Serialize(EMPTY_STRING);
								cSerializer.Serialize(EMPTY_STRING);
								cSerializer.Serialize( 0 );
							}
						}
						else
						{
							// No button entry: a zero direction and zero button type fill slot 0,
							// and i-- makes the next pass offer the same entry to slot 1.
							cSerializer.Serialize( 0 );
							cSerializer.Serialize( 0 );
							i--;
						}
					}
					else if( 0 < _cnt && _cnt < 5 )
					{
						// Slots 1 to 4 take common entries in list order.
						if( iViewerInfo is CommonGuideInfo )
						{
							cSerializer.Serialize( (iViewerInfo as CommonGuideInfo).ResourceName );
							cSerializer.Serialize( (iViewerInfo as CommonGuideInfo).ClipName );
							cSerializer.Serialize( (iViewerInfo as CommonGuideInfo).PositionX );
							cSerializer.Serialize( (iViewerInfo as CommonGuideInfo).PositionY );
							cSerializer.Serialize( (iViewerInfo as CommonGuideInfo).Rotation );

							// The last entry is a common one, so the remaining common slots and
							// the Pecori slot are padded; written at _cnt 2, 4 - 2 = 2 common
							// groups are padded.
							if( i.Equals(value.Value.GuideViewerList.Count - 1) )
							{
								int _nCnt = 4 - _cnt;

								for( int j=0; j<_nCnt; j++ )
								{
									cSerializer.Serialize(EMPTY_STRING);
									cSerializer.Serialize(EMPTY_STRING);
									cSerializer.Serialize( 0f );
									cSerializer.Serialize( 0f );
									cSerializer.Serialize( 0f );
								}

								cSerializer.Serialize(EMPTY_STRING);
								cSerializer.Serialize(EMPTY_STRING);
								cSerializer.Serialize( 0 );
							}
						}
						else
						{
							// A non-common entry ends the common section, so slots _cnt through 4
							// are padded; at _cnt 2 that is 5 - 2 = 3 groups.
							int _nCnt = 5 - _cnt;

							for( int j=0; j<_nCnt; j++ )
							{
								cSerializer.Serialize(EMPTY_STRING);
								cSerializer.Serialize(EMPTY_STRING);
								cSerializer.Serialize( 0f );
								cSerializer.Serialize( 0f );
								cSerializer.Serialize( 0f );
							}

							// Together with the _cnt++ below this moves _cnt to 5, the Pecori
							// slot, and i-- retries the same entry there; from _cnt 2, 2 + 2 + 1 =
							// 5. Example [Button, Common, Pecori]: button at slot 0, common at
							// slot 1, then the Pecori pads three groups here and is written on the
							// next pass.
							_cnt += (_nCnt - 1);
							i--;
						}
					}
					else
					{
						// Slot 5 holds the Pecori entry's resource, position and StringID.
						if( iViewerInfo is PecoriGuideInfo )
						{
							cSerializer.Serialize( (iViewerInfo as PecoriGuideInfo).ResourceName );
							cSerializer.Serialize( (iViewerInfo as PecoriGuideInfo).Position );
							cSerializer.Serialize( (iViewerInfo as PecoriGuideInfo).StringID );
						}
					}

					// Advances the slot on every pass, including retries that stepped i back.
					_cnt++;
				}
			}
			else
			{
				// A record with no viewer entries still gets the full fixed layout: zero button
				// fields, four padded common groups and a padded Pecori slot.
				cSerializer.Serialize( 0 );
				cSerializer.Serialize( 0 );

				for( int j=0; j<4; j++ )
				{
					cSerializer.Serialize(EMPTY_STRING);
					cSerializer.Serialize(EMPTY_STRING);
					cSerializer.Serialize( 0f );
					cSerializer.Serialize( 0f );
					cSerializer.Serialize( 0f );
				}

				cSerializer.Serialize(EMPTY_STRING);
				cSerializer.Serialize(EMPTY_STRING);
				cSerializer.Serialize( 0 );
			}
		}

		return cSerializer.ByteArray;
	}

	/// <summary>
	/// Inserts a record unless its key is already present, in which case the stored record stays
	/// and the new one is dropped.
	/// </summary>
	void AddData(uint iKey, GuideQuestInfo pData)
	{
		// 중복 체크!
		if (m_pData.ContainsKey(iKey))
		{
			// The duplicate is logged only when SelectServerSetting.m_ShowLog is set; it is
			// dropped either way.
			if (SelectServerSetting.m_ShowLog)
	            Debug.LogError(string.Format("XML중복키 발견!!! (XML : {0}, iKey : {1})", m_strFileName, iKey));

			return;
		}

		// 중복이 없는 경우에만 데이터 추가!
		m_pData.Add(iKey, pData);
	}

	/// <summary>
	/// Returns the dictionary itself, so changes made through it affect every later lookup.
	/// </summary>
	public override ICollection GetData()
	{
		if (false == IsLoadTable())
			LoadBytes(m_strByteFileName);

		return m_pData;
	}

	/// <summary>
	/// When the key is absent, returns a newly built default record that is not added to the table.
	/// </summary>
	public GuideQuestInfo GetInfo(uint iKey)
	{
		if (false == IsLoadTable())
			LoadBytes(m_strByteFileName);

		if (false == m_pData.ContainsKey(iKey))
			return new GuideQuestInfo( 0, ePanelType.Empty, 0, false, 0 );

		return m_pData[iKey];
	}

	/// <summary>
	/// Collects every record whose QuestID matches and sorts them by ascending Order, returning an
	/// empty list when none match. HasInfosByQuestID makes its own pass first, so a match costs two
	/// linear scans.
	/// </summary>
	public List<GuideQuestInfo> GetInfoListByQuestID( uint _questID )
	{
		if (false == IsLoadTable())
			LoadBytes(m_strByteFileName);

		List<GuideQuestInfo> _list = new List<GuideQuestInfo>();

		if( HasInfosByQuestID(_questID) )
		{
			foreach( KeyValuePair<uint, GuideQuestInfo> _keyValue in m_pData )
			{
				if( _keyValue.Value.QuestID.Equals(_questID) )
				{
					_list.Add( _keyValue.Value );
				}
			}

			// List.Sort is not stable, so records that share an Order value may come back in any
			// relative order.
			_list.Sort( new SortByGuideQuestOrder() );
		}

		return _list;
	}

	/// <summary>
	/// Linear scan that stops at the first record with a matching QuestID.
	/// </summary>
	public bool HasInfosByQuestID( uint _questID )
	{
		if (false == IsLoadTable())
			LoadBytes(m_strByteFileName);

		bool _bool = false;

		foreach( KeyValuePair<uint, GuideQuestInfo> _keyValue in m_pData )
		{
			if( _keyValue.Value.QuestID.Equals(_questID) )
			{
				_bool = true;
				break;
			}
		}

		return _bool;
	}



	/// <summary>
	/// Maps a stored int to a panel type; any value without a case here comes back as Empty. A new
	/// ePanelType member needs a case here and in convertPanelTypeToValue, or it is lost on load or
	/// save.
	/// </summary>
	private ePanelType convertValueToPanelType( int _value )
	{
		ePanelType ePanel = ePanelType.Empty;

		switch( _value )
		{
			case (int)ePanelType.Empty:		ePanel = ePanelType.Empty;								break;
			case (int)ePanelType.Restaurant:							ePanel = ePanelType.Restaurant;							break;
			case (int)ePanelType.LQuickmenuOpenRestaurant:				ePanel = ePanelType.LQuickmenuOpenRestaurant;			break;
			case (int)ePanelType.RMainmenuOpenRestaurant:				ePanel = ePanelType.RMainmenuOpenRestaurant;			break;
			case (int)ePanelType.WorldMap:								ePanel = ePanelType.WorldMap;							break;
			case (int)ePanelType.ProfileUIPanel:						ePanel = ePanelType.ProfileUIPanel;						break;
			case (int)ePanelType.ChefMode:								ePanel = ePanelType.ChefMode;							break;
			case (int)ePanelType.RecipePanel:							ePanel = ePanelType.RecipePanel;						break;
			case (int)ePanelType.ObjectSelect:							ePanel = ePanelType.ObjectSelect;						break;
			case (int)ePanelType.MyRoom:								ePanel = ePanelType.MyRoom;								break;
			case (int)ePanelType.Farm:									ePanel = ePanelType.Farm;								break;
			case (int)ePanelType.AcamedyView_MainWindow:				ePanel = ePanelType.AcamedyView_MainWindow;				break;
			case (int)ePanelType.PiyoShopView_MainWindow:				ePanel = ePanelType.PiyoShopView_MainWindow;			break;
			case (int)ePanelType.StoreHouse:							ePanel = ePanelType.StoreHouse;							break;
			case (int)ePanelType.GachaPanel:							ePanel = ePanelType.GachaPanel;							break;
			case (int)ePanelType.ChallengePanel:						ePanel = ePanelType.ChallengePanel;						break;
			case (int)ePanelType.EventPanel:							ePanel = ePanelType.EventPanel;							break;
			case (int)ePanelType.QuestPanel:							ePanel = ePanelType.QuestPanel;							break;
			case (int)ePanelType.MailBoxPanel:							ePanel = ePanelType.MailBoxPanel;						break;
			case (int)ePanelType.RecipeStoragePanel:					ePanel = ePanelType.RecipeStoragePanel;					break;
			case (int)ePanelType.CollectionPanel:						ePanel = ePanelType.CollectionPanel;					break;
			case (int)ePanelType.ShopPanel:								ePanel = ePanelType.ShopPanel;							break;
			case (int)ePanelType.FriendPanel:							ePanel = ePanelType.FriendPanel;						break;
			case (int)ePanelType.HeadHuntingServicePanel:				ePanel = ePanelType.HeadHuntingServicePanel;			break;


		}

		return ePanel;
	}
	

	/// <summary>
	/// Reverse of convertValueToPanelType; a member without a case here is written as 0.
	/// </summary>
	private int convertPanelTypeToValue( ePanelType _type )
	{
		int nPanel = 0;

		switch( _type )
		{
			case ePanelType.Empty:								nPanel = (int)ePanelType.Empty;							break;
			case ePanelType.Restaurant:							nPanel = (int)ePanelType.Restaurant;					break;
			case ePanelType.LQuickmenuOpenRestaurant:			nPanel = (int)ePanelType.LQuickmenuOpenRestaurant;		break;
			case ePanelType.RMainmenuOpenRestaurant:			nPanel = (int)ePanelType.RMainmenuOpenRestaurant;		break;
			case ePanelType.WorldMap:							nPanel = (int)ePanelType.WorldMap;						break;
			case ePanelType.ProfileUIPanel:						nPanel = (int)ePanelType.ProfileUIPanel;				break;
			case ePanelType.ChefMode:							nPanel = (int)ePanelType.ChefMode;						break;
			case ePanelType.RecipePanel:						nPanel = (int)ePanelType.RecipePanel;					break;
			case ePanelType.ObjectSelect:						nPanel = (int)ePanelType.ObjectSelect;					break;
			case ePanelType.MyRoom:								nPanel = (int)ePanelType.MyRoom;						break;
			case ePanelType.Farm:								nPanel = (int)ePanelType.Farm;							break;
			case ePanelType.AcamedyView_MainWindow:				nPanel = (int)ePanelType.AcamedyView_MainWindow;		break;
			case ePanelType.PiyoShopView_MainWindow:			nPanel = (int)ePanelType.PiyoShopView_MainWindow;		break;
			case ePanelType.StoreHouse:							nPanel = (int)ePanelType.StoreHouse;					break;
			case ePanelType.GachaPanel:							nPanel = (int)ePanelType.GachaPanel;					break;
			case ePanelType.ChallengePanel:						nPanel = (int)ePanelType.ChallengePanel;				break;
			case ePanelType.EventPanel:							nPanel = (int)ePanelType.EventPanel;					break;
			case ePanelType.QuestPanel:							nPanel = (int)ePanelType.QuestPanel;					break;
			case ePanelType.MailBoxPanel:						nPanel = (int)ePanelType.MailBoxPanel;					break;
			case ePanelType.RecipeStoragePanel:					nPanel = (int)ePanelType.RecipeStoragePanel;			break;
			case ePanelType.CollectionPanel:					nPanel = (int)ePanelType.CollectionPanel;				break;
			case ePanelType.ShopPanel:							nPanel = (int)ePanelType.ShopPanel;						break;
			case ePanelType.FriendPanel:						nPanel = (int)ePanelType.FriendPanel;					break;
			case ePanelType.HeadHuntingServicePanel:			nPanel = (int)ePanelType.HeadHuntingServicePanel;		break;
		}

		return nPanel;
	}



	/// <summary>
	/// Values without a case map to Empty, which LoadBytesTable treats as no button entry.
	/// </summary>
	private ObjectDirection convertValueToDirection( int _value )
	{
		ObjectDirection eDirection = ObjectDirection.Empty;

		switch( _value )
		{
			case (int)ObjectDirection.Empty:		eDirection = ObjectDirection.Empty;				break;
			case (int)ObjectDirection.Front_Left:	eDirection = ObjectDirection.Front_Left;		break;
			case (int)ObjectDirection.Front_Right:	eDirection = ObjectDirection.Front_Right;		break;
			case (int)ObjectDirection.Rear_Right:	eDirection = ObjectDirection.Rear_Right;		break;
			case (int)ObjectDirection.Rear_Left:	eDirection = ObjectDirection.Rear_Left;			break;
		}

		return eDirection;
	}

	/// <summary>
	/// Writes the direction as its int value; members without a case become 0.
	/// </summary>
	private int convertDirectionToValue( ObjectDirection _direction )
	{
		int nDirection = 0;

		switch( _direction )
		{
			case ObjectDirection.Empty:		nDirection = (int)ObjectDirection.Empty;		break;
			case ObjectDirection.Front_Left:	nDirection = (int)ObjectDirection.Front_Left;	break;
			case ObjectDirection.Front_Right:	nDirection = (int)ObjectDirection.Front_Right;	break;
			case ObjectDirection.Rear_Right:	nDirection = (int)ObjectDirection.Rear_Right;	break;
			case ObjectDirection.Rear_Left:		nDirection = (int)ObjectDirection.Rear_Left;	break;
		}

		return nDirection;
	}


	/// <summary>
	/// Writes the button type as its int value; members without a case become 0.
	/// </summary>
	private int convertButtonTypeToValue( eButtonType _type )
	{
		int nType = 0;

		switch( _type )
		{
			case eButtonType.Empty:					nType = (int)eButtonType.Empty;						break;
			case eButtonType.HUD_Profile:			nType = (int)eButtonType.HUD_Profile;				break;
			case eButtonType.LQuickmenu:			nType = (int)eButtonType.LQuickmenu;				break;
			case eButtonType.RMainmenu:				nType = (int)eButtonType.RMainmenu;					break;
			case eButtonType.LQuick_AcademyButton:	nType = (int)eButtonType.LQuick_AcademyButton;		break;
			case eButtonType.LQuick_ChallengeButton:nType = (int)eButtonType.LQuick_ChallengeButton;	break;
			case eButtonType.LQuick_QuestButton:	nType = (int)eButtonType.LQuick_QuestButton;		break;
			case eButtonType.LQuick_GachaButton:	nType = (int)eButtonType.LQuick_GachaButton;		break;
			case eButtonType.LQuick_EventButton:	nType = (int)eButtonType.LQuick_EventButton;		break;
			case eButtonType.RMain_LayoutButton:	nType = (int)eButtonType.RMain_LayoutButton;		break;
			case eButtonType.RMain_RecipeStorageButton:	nType = (int)eButtonType.RMain_RecipeStorageButton;	break;
			case eButtonType.RMain_CollectionButton:nType = (int)eButtonType.RMain_CollectionButton;	break;
			case eButtonType.RMain_ShopButton:		nType = (int)eButtonType.RMain_ShopButton;			break;
			case eButtonType.RMain_MyroomButton:	nType = (int)eButtonType.RMain_MyroomButton;		break;
			case eButtonType.RMain_TownButton:		nType = (int)eButtonType.RMain_TownButton;			break;
			case eButtonType.RMain_HeadHuntingServiceButton:nType = (int)eButtonType.RMain_HeadHuntingServiceButton;	break;
			case eButtonType.RMain_FriendButton:	nType = (int)eButtonType.RMain_FriendButton;		break;
			case eButtonType.RMain_MailBoxButton:	nType = (int)eButtonType.RMain_MailBoxButton;		break;
			case eButtonType.RMain_ChatButton:		nType = (int)eButtonType.RMain_ChatButton;			break;
			case eButtonType.RMain_NoticeButton:	nType = (int)eButtonType.RMain_NoticeButton;		break;
			case eButtonType.RMain_OptionButton:	nType = (int)eButtonType.RMain_OptionButton;		break;
			case eButtonType.Obj_Stove:				nType = (int)eButtonType.Obj_Stove;					break;
			case eButtonType.Obj_Chef:				nType = (int)eButtonType.Obj_Chef;					break;
			case eButtonType.Obj_TownSign:			nType = (int)eButtonType.Obj_TownSign;				break;
			case eButtonType.Obj_MailBox:			nType = (int)eButtonType.Obj_MailBox;				break;
			case eButtonType.Obj_Myroom:			nType = (int)eButtonType.Obj_Myroom;				break;
			case eButtonType.Town_Farm:				nType = (int)eButtonType.Town_Farm;					break;
			case eButtonType.Town_Ranch:			nType = (int)eButtonType.Town_Ranch;				break;
			case eButtonType.Town_Forest:			nType = (int)eButtonType.Town_Forest;				break;
			case eButtonType.Town_Fishing:			nType = (int)eButtonType.Town_Fishing;				break;
			case eButtonType.Town_Mine:				nType = (int)eButtonType.Town_Mine;					break;
			case eButtonType.Town_PiyopiShop:		nType = (int)eButtonType.Town_PiyopiShop;			break;
			case eButtonType.Town_Academy:			nType = (int)eButtonType.Town_Academy;				break;
			case eButtonType.Town_TownStorage:		nType = (int)eButtonType.Town_TownStorage;			break;
		}

		return nType;
	}

	/// <summary>
	/// Reverse of convertButtonTypeToValue; values without a case come back as eButtonType.Empty.
	/// </summary>
	private eButtonType convertValueToButtonType( int _value )
	{
		eButtonType eType = eButtonType.Empty;

		switch( _value )
		{
			case (int)eButtonType.Empty:					eType = eButtonType.Empty;						break;
			case (int)eButtonType.HUD_Profile:				eType = eButtonType.HUD_Profile;				break;
			case (int)eButtonType.LQuickmenu:				eType = eButtonType.LQuickmenu;					break;
			case (int)eButtonType.RMainmenu:				eType = eButtonType.RMainmenu;					break;
			case (int)eButtonType.LQuick_AcademyButton:		eType = eButtonType.LQuick_AcademyButton;		break;
			case (int)eButtonType.LQuick_ChallengeButton:	eType = eButtonType.LQuick_ChallengeButton;		break;
			case (int)eButtonType.LQuick_QuestButton:		eType = eButtonType.LQuick_QuestButton;			break;
			case (int)eButtonType.LQuick_GachaButton:		eType = eButtonType.LQuick_GachaButton;			break;
			case (int)eButtonType.LQuick_EventButton:		eType = eButtonType.LQuick_EventButton;			break;
			case (int)eButtonType.RMain_LayoutButton:		eType = eButtonType.RMain_LayoutButton;			break;
			case (int)eButtonType.RMain_RecipeStorageButton:	eType = eButtonType.RMain_RecipeStorageButton;	break;
			case (int)eButtonType.RMain_CollectionButton:	eType = eButtonType.RMain_CollectionButton;		break;
			case (int)eButtonType.RMain_ShopButton:			eType = eButtonType.RMain_ShopButton;			break;
			case (int)eButtonType.RMain_MyroomButton:		eType = eButtonType.RMain_MyroomButton;			break;
			case (int)eButtonType.RMain_TownButton:			eType = eButtonType.RMain_TownButton;			break;
			case (int)eButtonType.RMain_HeadHuntingServiceButton:	eType = eButtonType.RMain_HeadHuntingServiceButton;	break;
			case (int)eButtonType.RMain_FriendButton:		eType = eButtonType.RMain_FriendButton;			break;
			case (int)eButtonType.RMain_MailBoxButton:		eType = eButtonType.RMain_MailBoxButton;		break;
			case (int)eButtonType.RMain_ChatButton:			eType = eButtonType.RMain_ChatButton;			break;
			case (int)eButtonType.RMain_NoticeButton:		eType = eButtonType.RMain_NoticeButton;			break;
			case (int)eButtonType.RMain_OptionButton:		eType = eButtonType.RMain_OptionButton;			break;
			case (int)eButtonType.Obj_Stove:				eType = eButtonType.Obj_Stove;					break;
			case (int)eButtonType.Obj_Chef:					eType = eButtonType.Obj_Chef;					break;
			case (int)eButtonType.Obj_TownSign:				eType = eButtonType.Obj_TownSign;				break;
			case (int)eButtonType.Obj_MailBox:				eType = eButtonType.Obj_MailBox;				break;
			case (int)eButtonType.Obj_Myroom:				eType = eButtonType.Obj_Myroom;					break;
			case (int)eButtonType.Town_Farm:				eType = eButtonType.Town_Farm;					break;
			case (int)eButtonType.Town_Ranch:				eType = eButtonType.Town_Ranch;					break;
			case (int)eButtonType.Town_Forest:				eType = eButtonType.Town_Forest;				break;
			case (int)eButtonType.Town_Fishing:				eType = eButtonType.Town_Fishing;				break;
			case (int)eButtonType.Town_Mine:				eType = eButtonType.Town_Mine;					break;
			case (int)eButtonType.Town_PiyopiShop:			eType = eButtonType.Town_PiyopiShop;			break;
			case (int)eButtonType.Town_Academy:				eType = eButtonType.Town_Academy;				break;
			case (int)eButtonType.Town_TownStorage:			eType = eButtonType.Town_TownStorage;			break;
		}

		return eType;
	}
}

/// <summary>
/// Orders guide records by ascending Order for GetInfoListByQuestID.
/// </summary>
class SortByGuideQuestOrder : IComparer<GuideQuestInfo>
{
	/// <summary>
	/// Returns -1, 1 or 0 from Order alone, so records with equal Order compare as equal.
	/// </summary>
	public int Compare( GuideQuestInfo _a, GuideQuestInfo _b )
	{
		int _int = 0;

		if( _a.Order < _b.Order )
		{
			_int = -1;
		}
		else if( _b.Order < _a.Order )
		{
			_int = 1;
		}

		return _int;
	}
}
