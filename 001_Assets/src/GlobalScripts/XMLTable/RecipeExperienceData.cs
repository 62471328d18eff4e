// XMLRecipeExpInfoDB 한 줄 (레벨별, 레어 별 1~5 의 필요 경험치)
public class RecipeExperienceData
{
	public int   level;
	public int[] exp = new int[5];	// a level without a row needs no experience
}
