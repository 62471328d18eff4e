
    /// <summary>
    /// Holds a recipe id and a BaseObject reference, both left at defaults.
    /// </summary>
    public class QuestIconInfo
    {
        public uint m_RecipeID;
        public BaseObject m_Object;

        public QuestIconInfo()
        {
        }
    }
