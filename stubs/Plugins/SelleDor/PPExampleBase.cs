// Stands in for the SelleDor SDK's example scene base (PPExampleBase) that the PP*Example scripts extend.
using UnityEngine;

namespace SelleDor.Unity.Example
{
	public class PPExampleBase : MonoBehaviour
	{
	}
}
