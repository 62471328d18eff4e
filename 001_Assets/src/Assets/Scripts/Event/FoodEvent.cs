/*
 * Carries a food-related event: the affected food IDs, a recipe unique ID and a recipe ID, and
 * quick-cook and quick-warm flags, alongside BaseEvent's type and target.
 */
using System.Collections.Generic;

public class FoodEvent : BaseEvent
{
    public const string FOOD_COOKING = "food cooking";
    public const string FOOD_COOKED = "food cooked";
    public const string FOOD_DUMP = "food dump";
    public const string FOOD_DISTRIBUTION = "food distribution";
    public const string FOOD_QUICK_FINISH = "food quick finish";
    public const string FOOD_BOIL = "food boil";
    public const string FOOD_THROW = "food throw";
    public const string FOOD_EAT = "food eat";
    public const string FOOD_DELIVERY = "food delivery";

    /// <summary>
    /// Stored by reference, not copied, so GetFoodIDList returns the caller's own list. Changes on
    /// either side are visible to the other, and the list may be null.
    /// </summary>
    private List<ulong> m_foodIDList;
    private ulong m_recipeUniqueID;
    private uint m_recipeID;
    /// <summary>
    /// Both flags are false when the constructor's optional arguments are omitted.
    /// </summary>
    private bool m_quickCook;
    private bool m_quickWarm;

    public FoodEvent(string _type, object _target, List<ulong> _foodIDList, ulong _recipeUID, uint _recipeID, bool _quickcook = false, bool _quickwarm = false)
        : base(_type, _target)
    {
        m_foodIDList = _foodIDList;
        m_recipeUniqueID = _recipeUID;
        m_recipeID = _recipeID;
        m_quickCook = _quickcook;
        m_quickWarm = _quickwarm;
    }

    public bool GetQuickCook()
    {
        return m_quickCook;
    }

    public bool GetQuickWarm()
    {
        return m_quickWarm;
    }

    public List<ulong> GetFoodIDList()
    {
        return m_foodIDList;
    }

    public ulong GetRecipeUniqueID()
    {
        return m_recipeUniqueID;
    }

    public uint GetRecipeID()
    {
        return m_recipeID;
    }
}
