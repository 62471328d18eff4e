/*
 * Process-wide static recipe flag, position and scale, filled in by SetRecipeInfo.Awake.
 */
using UnityEngine;

public class SetRecipeInfoStatic
{
	public static bool m_SetRecipeInfo;
	public static float m_RecipePosX;
	public static float m_RecipePosY;
	public static float m_RecipeScaleX;
	public static float m_RecipeScaleY;
}
