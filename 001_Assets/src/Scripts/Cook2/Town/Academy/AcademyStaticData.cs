public class AcademyStaticData
{
    public static Cook2.CRecipeCategory m_categoryToast = Cook2.CRecipeCategory.All;
    public static Cook2.CRecipeSortType m_sortTypeToast = Cook2.CRecipeSortType.REGISTERDAY;
    public static int m_sortDirToast = 1;
    public static Cook2.CRecipeCategory m_categoryWaffle = Cook2.CRecipeCategory.All;
    public static Cook2.CRecipeSortType m_sortTypeWaffle = Cook2.CRecipeSortType.REGISTERDAY;
    public static int m_sortDirWaffle = 1;

    public static void Reset()
    {
        m_categoryToast = Cook2.CRecipeCategory.All;
        m_sortTypeToast = Cook2.CRecipeSortType.REGISTERDAY;
        m_sortDirToast = 1;
        m_categoryWaffle = Cook2.CRecipeCategory.All;
        m_sortTypeWaffle = Cook2.CRecipeSortType.REGISTERDAY;
        m_sortDirWaffle = 1;
    }
}
