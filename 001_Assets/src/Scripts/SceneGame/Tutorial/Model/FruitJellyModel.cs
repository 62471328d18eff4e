/*
 * Supplies tutorial-specific values for one recipe. Level, experience, flavor and attack point
 * depend on the current tutorial chapter rather than on saved user data, and RecipeCardData packs
 * them into a card item.
 */
using Cook2;
using Cook2Network;

namespace Cook2.Tutorial
{
	public class FruitJellyModel : TutorialRecipeModel
	{
		public FruitJellyModel( uint recipeId ) : base( recipeId ) {}

		CUserRecipeInfo RecipeInfo { get; set; }

		public override int Level
		{
			// Chapters from Stage_1_3 onward, by enum order, give level 16; earlier chapters give
			// 1.
			get { return ( Single.User.m_eCurrentTutorialChapter >= TutorialChapter.Stage_1_3 ) ? 16 : 1; }
		}

		public override int Exp
		{
			get { return 0; }
		}

		public override int Flavor
		{
			get { return Single.Table.GetRecipeFlavor( Level, RecipeData.rareStar ) + DeepFlavor + RecipeData.flavor; }
		}

		public int DeepFlavor
		{
			get { return 0; }
		}

		public override int AttackPoint
		{
			get
			{
				BasicChallengeInfo info = new BasicChallengeInfo();

				// Challenge_3 reads challenge info 2 and every other chapter reads info 1; the
				// attack value is that entry's HungryPoint.
				if( Single.User.m_eCurrentTutorialChapter == TutorialChapter.Challenge_3 )
					info = Single.Table.GetBasicChallengeInfo( 2 );
				else
					info = Single.Table.GetBasicChallengeInfo( 1 );

				return info.HungryPoint;
			}
		}

		public CGachaGetItem RecipeCardData
		{
			get
			{
				// A new item is built on every read, with unique id 0.
				CGachaGetItem item = new CGachaGetItem( 0 );
				item.recipeInfo.RecipeUniqueId	= 0;
				item.recipeInfo.RecipeId		= (uint) RecipeData.id;
				item.recipeInfo.RareStar		= RecipeData.rareStar;
				item.recipeInfo.Level			= Level;
				item.recipeInfo.Exp				= Exp;
				item.recipeInfo.CookPoint		= RecipeData.cookCost;
				return item;
			}
		}
	}
}
