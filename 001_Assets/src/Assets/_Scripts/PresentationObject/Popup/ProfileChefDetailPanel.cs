/*
 * Declares an empty panel type deriving from BasePanel, with no behavior of its own.
 */
using UnityEngine;
using UnityEngine.UI;
using Cook2.MVC;
using DG.Tweening;
using Spine.Unity;

public class ProfileChefDetailPanel : BasePanel
{
	public ProfileChefDetailPanel()
	{
	}
}
