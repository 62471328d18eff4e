/*
 * Carries a character-related event: a character index, a food unique ID and a chair UID alongside
 * BaseEvent's type and target, plus a list of waiter skill uses. That skill list lives in a static
 * field, so each constructor call replaces the list seen through every CharacterEvent. The static
 * RemoveListUseWaiterSkillByServing strips serving-type skills from that shared list in place.
 * GetListUseWaiterSkill hands back that same list and never returns null.
 */
using System;
using System.Collections.Generic;
using GameProtocol;

public class CharacterEvent : BaseEvent
{
    public const string CHARACTER_MOVE_GRID_COMPLETE = "move grid complete";
    public const string OBJECT_MOVE_GRID_COMPLETE = "object move grid complete";

    public const string CHARACTER_LEAVE = "leave";
    public const string CHARACTER_SERVING = "serving";
    public const string CHARACTER_COMPLETE_SERVING = "complete serving";
    public const string CHARACTER_EAT_FOOD = "eat food";
    public const string TUTORIAL_CHARACTER_COMPLETE_EAT_FOOD = "complete eat food";
    public const string CHARACTER_CLEAN_DISH = "clean";

    public const string CHARACTER_SEATING = "character seating";
    public const string CHARACTER_TO_ENTRANCE = "character to entrance";

    private uint m_characterIndex;
    private ulong m_foodUniqueID;

    /// <summary>
    /// Static and public, so it is shared by all instances and writable from outside. Reading it
    /// through an older event gives the list set by the most recently constructed event, unless it
    /// was reassigned in between.
    /// </summary>
    public static List<NUseWaiterSkill> m_ListNUseWaiterSkill;

    private ulong m_chairUID;

    /// <summary>
    /// _foodUID and _chairUID are stored as given. The chair UID is zero when the caller passes
    /// none.
    /// </summary>
    public CharacterEvent(string _type, uint _index, ulong _foodUID, object _target, List<NUseWaiterSkill> listUseWaiterSkill = null, ulong _chairUID = 0)
        : base(_type, _target)
    {
        m_characterIndex = _index;
        m_foodUniqueID = _foodUID;
        m_ListNUseWaiterSkill = listUseWaiterSkill;

        // A null argument becomes an empty list, so the shared field is non-null right after
        // construction.
        if (m_ListNUseWaiterSkill == null)
        {
            m_ListNUseWaiterSkill = new List<NUseWaiterSkill>();
        }

        m_chairUID = _chairUID;
    }

    public uint GetCharacterIndex()
    {
        return m_characterIndex;
    }

    public ulong GetFoodUniqueID()
    {
        return m_foodUniqueID;
    }

    public List<NUseWaiterSkill> GetListUseWaiterSkill()
    {
        // Null is checked again because the public static field can be set to null from outside
        // after construction.
        if (m_ListNUseWaiterSkill == null)
        {
            m_ListNUseWaiterSkill = new List<NUseWaiterSkill>();
        }

        return m_ListNUseWaiterSkill;
    }

    /// <summary>
    /// ウェイタースキル消費のみ接客系のスキルを消します
    /// </summary>
    public static void RemoveListUseWaiterSkillByServing()
    {
        if (m_ListNUseWaiterSkill != null && 0 < m_ListNUseWaiterSkill.Count)
        {
            // Iterates over a copy because removing from the list being walked by index would
            // shift later elements and skip some. Example: [speed-with-food, other, pay-amount]
            // leaves [other].
            List<NUseWaiterSkill> tmpListUseWaiterSkill = new List<NUseWaiterSkill>();
            for (int i = 0; i < m_ListNUseWaiterSkill.Count; i++)
            {
                tmpListUseWaiterSkill.Add(m_ListNUseWaiterSkill[i]);
            }
            for (int i = 0; i < tmpListUseWaiterSkill.Count; i++)
            {
                // 接客系のスキルを消す
                // 急速
                if (tmpListUseWaiterSkill[i].WaiterSkillId == (uint)Cook2.WaiterSkill.IncreaseMoveSpeedWithFood)
                {
                    // Each matching entry in the copy triggers one removal from the shared list,
                    // so repeated matching entries are all removed.
                    m_ListNUseWaiterSkill.Remove(tmpListUseWaiterSkill[i]);
                }
                // 盛付
                else if (tmpListUseWaiterSkill[i].WaiterSkillId == (uint)Cook2.WaiterSkill.ServeFewFood)
                {
                    m_ListNUseWaiterSkill.Remove(tmpListUseWaiterSkill[i]);
                }
                // 美味
                else if (tmpListUseWaiterSkill[i].WaiterSkillId == (uint)Cook2.WaiterSkill.IncreasePayAmount)
                {
                    m_ListNUseWaiterSkill.Remove(tmpListUseWaiterSkill[i]);
                }
                // 満腹
                else if (tmpListUseWaiterSkill[i].WaiterSkillId == (uint)Cook2.WaiterSkill.DecreaseEatSpeed)
                {
                    m_ListNUseWaiterSkill.Remove(tmpListUseWaiterSkill[i]);
                }
                // 高品質
                else if (tmpListUseWaiterSkill[i].WaiterSkillId == (uint)Cook2.WaiterSkill.NotDecreaseFoodCount)
                {
                    m_ListNUseWaiterSkill.Remove(tmpListUseWaiterSkill[i]);
                }
            }
        }
    }

    public ulong GetChairUID()
    {
        return m_chairUID;
    }
}
