/*
 * Copies the recipe flag, position and scale set on this component into the static fields of
 * SetRecipeInfoStatic when the object awakes.
 */
using UnityEngine;

public class SetRecipeInfo : MonoBehaviour 
{
	public bool m_SetRecipeInfo;
	public float m_RecipePosX;
	public float m_RecipePosY;
	public float m_RecipeScaleX;
	public float m_RecipeScaleY;

	void Awake()
	{
		SetRecipeInfoStatic.m_SetRecipeInfo = m_SetRecipeInfo;
		SetRecipeInfoStatic.m_RecipePosX = m_RecipePosX;
		SetRecipeInfoStatic.m_RecipePosY = m_RecipePosY;
		SetRecipeInfoStatic.m_RecipeScaleX = m_RecipeScaleX;
		SetRecipeInfoStatic.m_RecipeScaleY = m_RecipeScaleY;
	}
}
