/// <summary>
/// Holds remembered list settings for the toast and waffle academy windows: category, sort type and
/// sort direction, where direction is 1 or -1. All are static, so they persist across window
/// instances until Reset. Reset restores every field to All, REGISTERDAY and 1, the same values as
/// the initializers.
/// </summary>
public class AcademyStaticData
{
    // 카테고리 토글의 순서 (토글 인덱스)
    public enum FoodCategory
    {
        ALL = 0,
        BLUE,
        GREEN,
        RED,
        BOOKMARK,
    }

    // 정렬 토글의 순서 (토글 인덱스, 그 밖은 소비 CP 순)
    public enum SortCategory
    {
        STAR = 0,
        REGIST,
        TASTE,
        TIME,
    }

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
