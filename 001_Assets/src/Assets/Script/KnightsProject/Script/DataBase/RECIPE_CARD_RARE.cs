//==============================================
// comment : 레시피 카드 등급 (별 수, CUserRecipeInfo.GetRareStar 와 비교)
//==============================================
public static class RECIPE_CARD_RARE
{
    public const int RARE_3 = 3;
    public const int RARE_4 = 4;
    public const int RARE_5 = 5;
}
