using UnityEngine;
using Cook2.Town;
namespace Cook2.Tutorial
{	public class DialoguePanel : IWindowView
	{
	}
}
