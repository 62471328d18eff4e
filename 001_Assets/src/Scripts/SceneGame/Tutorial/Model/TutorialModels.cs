/*
 * Singleton that creates the tutorial's FruitJellyModel with a fixed recipe id when it is
 * initialized.
 */
using Cook2;

namespace Cook2.Tutorial
{
	public class TutorialModels : CKSingleton< TutorialModels >
	{
		public FruitJellyModel FruitJellyModel { get; set; }

		public override void OnInitialize() 
		{
			FruitJellyModel = new FruitJellyModel( 2502320 );
		}

		public override void OnFinalize() {}
	}
}
