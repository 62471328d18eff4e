using Cook2;

//==============================================
// comment : 값 변환 (서버 정수 <-> 오브젝트 방향/분류, 레이아웃 탭 번호 -> 레이아웃 분류)
//==============================================
public static class Converter
{
    // 레이아웃 큰 탭마다 첫 분류 (작은 탭 번호만큼 뒤의 분류가 된다)
    private static readonly LayoutCategory[] s_arrLargeTabStart = new LayoutCategory[]
    {
        LayoutCategory.Cooking_All,
        LayoutCategory.Decoration_All,
        LayoutCategory.Fixing_All,
        LayoutCategory.Floor_All,
        LayoutCategory.Theme,
        LayoutCategory.Trophy,
        LayoutCategory.Wall,
    };

    // 0 : 앞 왼쪽, 1 : 앞 오른쪽, 2 : 뒤 오른쪽, 3 : 뒤 왼쪽
    public static ObjectDirection ConvertIntegerToObjectDirection(int iIndex)
    {
        return (ObjectDirection)(iIndex + (int)ObjectDirection.Front_Left);
    }

    public static int ConvertObjectDirectionToInteger(ObjectDirection eDirection)
    {
        return (int)eDirection;
    }

    public static int ConvertObjectCategoryToInteger(ObjectCategory eCategory)
    {
        return (int)eCategory;
    }

    public static LayoutCategory ConvertIndicesToLayoutCategory(int iLargeIndex, int iSmallIndex)
    {
        return (LayoutCategory)((int)s_arrLargeTabStart[iLargeIndex] + iSmallIndex);
    }
}
