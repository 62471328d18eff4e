/*
 * Example component derived from PPExampleBase; its Start and OnDestory bodies are empty.
 */
namespace SelleDor.Unity.Example {
    public class PPIOSExample : PPExampleBase {

        void Start ()
		{
            
		}
		
		void OnDestory ()
		{

		}

    }
}
