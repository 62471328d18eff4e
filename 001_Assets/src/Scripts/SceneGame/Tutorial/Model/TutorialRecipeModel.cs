/*
 * Base model that wraps a user recipe info built from a recipe id, exposing its recipe data and
 * overridable level, experience, flavor and attack values.
 */
using Cook2;
using Cook2.MVC;

namespace Cook2.Tutorial
{
	public class TutorialRecipeModel : IModel
	{
		public TutorialRecipeModel( uint recipeId )
		{
			UserRecipeInfo	= new CUserRecipeInfo( recipeId );
		}

		public CUserRecipeInfo UserRecipeInfo { get; set; }

		public RecipeData RecipeData { get { return UserRecipeInfo.m_pRecipeData; } }

		public virtual int Level { get; set; }
		public virtual int Exp { get; set; }
		public virtual int Flavor { get; set; }
		public virtual int AttackPoint { get; set; }
	}
}
