/*
 * Holds the data types for guides. GuideQuestInfo ties a guide quest ID to a panel, a quest ID, an
 * interaction flag and an order, and owns a list of viewer entries that implement
 * IGuideViewerInfo. ButtonGuideInfo, CommonGuideInfo and PecoriGuideInfo are those viewer entries,
 * and each one carries its own placement or resource fields. Every class but OrcaTable renders its
 * fields as bracketed text through ToString. OrcaTable is the row type that XMLGuideInfoDB fills
 * from XML or from bytes.
 */
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using Cook2;
using UniLinq;

//===========================================================================
#region GuideQuestInfo
public class GuideQuestInfo
{
    /// <summary>
    /// Only the ID is required. The defaults leave PanelName as Empty, QuestID at 0, Interaction
    /// false and Order 0, and the constructor always starts with an empty viewer list, so callers
    /// add entries after construction.
    /// </summary>
    public GuideQuestInfo(uint _guideQuestID, ePanelType _panelName = ePanelType.Empty, uint _questID = 0, bool _interaction = false, int _order = 0)
    {
        GuideQuestID = _guideQuestID;
        PanelName = _panelName;
        QuestID = _questID;
        Interaction = _interaction;
        Order = _order;

        GuideViewerList = new List<IGuideViewerInfo>();
    }

    public uint GuideQuestID;
    public ePanelType PanelName;
    public uint QuestID;
    public bool Interaction;
    public int Order;

    /// <summary>
    /// Holds viewer entries in the order they were added, and ToString prints them in that same
    /// order.
    /// </summary>
    public List<IGuideViewerInfo> GuideViewerList = new List<IGuideViewerInfo>();
	/// <summary>
	/// Builds a single string: the bracketed header with the five fields, then each viewer's own
	/// ToString appended with no separator. For example, ID 3 with two viewers gives
	/// "[&lt;GuideQuestInfo(3)&gt; ... Order(0)]" followed directly by both viewer strings.
	/// </summary>
	public override string ToString()
	{
		StringBuilder sb = new StringBuilder();
		sb.Append("[<GuideQuestInfo(");
		sb.Append(GuideQuestID.ToString());
		sb.Append(")> PanelName(");
		sb.Append(PanelName.ToString());
		sb.Append(") QuestID(");
		sb.Append(QuestID.ToString());
		sb.Append(") Interaction(");
		sb.Append(Interaction.ToString());
		sb.Append(") Order(");
		sb.Append(Order.ToString());
		sb.Append(")]");

		for (int i = 0; i < GuideViewerList.Count; i++)
		{
			sb.Append(GuideViewerList[i].ToString());
		}

		return sb.ToString();
	}
}
#endregion
//===========================================================================

//===========================================================================
#region IGuideViewerInfo
public class ButtonGuideInfo : IGuideViewerInfo
{
    public Cook2.ObjectDirection  Direction;
    public eButtonType			  ButtonType;
	/// <summary>
	/// The tag comes from typeof, so it is the full type name. ButtonType goes through the object
	/// overload of Append, which writes its enum name.
	/// </summary>
	public override string ToString()
	{
		StringBuilder sb = new StringBuilder();
		sb.Append("[<");
		sb.Append(typeof(ButtonGuideInfo).ToString());
		sb.Append("> Direction(");
		sb.Append(Direction.ToString());
		sb.Append(") ButtonName(");
		sb.Append(ButtonType);
		sb.Append(")]");
		return sb.ToString();
	}
}

public class CommonGuideInfo : IGuideViewerInfo
{
    public string ResourceName;
    public string ClipName;
    public float PositionX;
    public float PositionY;
    public float Rotation;
	public override string ToString()
	{
		StringBuilder sb = new StringBuilder();
		sb.Append("[<");
		sb.Append(typeof(CommonGuideInfo).ToString());
		sb.Append("> ResourceName(");
		sb.Append(ResourceName);
		sb.Append(") ClipName(");
        sb.Append(ClipName);
		sb.Append(") Position(");
		// PositionX and PositionY are printed together as the pair "(x, y)".
		sb.Append(PositionX.ToString());
		sb.Append(", ");
        sb.Append(PositionY.ToString());
		sb.Append(") Rotation(");
		sb.Append(Rotation.ToString());
		sb.Append(")]");
		return sb.ToString();
	}
}

public class PecoriGuideInfo : IGuideViewerInfo
{
    public string ResourceName;
    /// <summary>
    /// Position here is a string, unlike the float pair in CommonGuideInfo.
    /// </summary>
    public string Position;
    public uint StringID;
	public override string ToString()
	{
		StringBuilder sb = new StringBuilder();
		sb.Append("[<");
		sb.Append(typeof(PecoriGuideInfo).ToString());
		sb.Append("> ResourceName(");
		sb.Append(ResourceName);
		sb.Append(") Position(");
		sb.Append(Position.ToString());
		sb.Append(") StringID(");
		sb.Append(StringID.ToString());
		sb.Append(")]");
		return sb.ToString();
	}
}
#endregion
//===========================================================================

public class OrcaTable
{
	/// <summary>
	/// Leaves every property at its default (0, false, null).
	/// </summary>
	public OrcaTable()
	{
	}

	/// <summary>
	/// The parameter order matches the order in which XMLGuideInfoDB reads the XML columns and the
	/// byte fields. Reordering the parameters would shift values into the wrong properties.
	/// </summary>
	public OrcaTable(uint guideId, bool active, int startLevel, int endLevel, float x, float y, string pageId)
	{
		m_guideId	= guideId;
		m_active	= active;
		m_startLevel = startLevel;
		m_endLevel   = endLevel;
		m_x			= x;
		m_y			= y;
		m_pageID	= pageId;
	}

	public uint		m_guideId { get; set; }
	public bool		m_active { get; set; }
	public int		m_startLevel { get; set; }
	public int		m_endLevel { get; set; }
	public float	m_x { get; set; }
	public float	m_y { get; set; }
	public string	m_pageID { get; set; }
}
