/*
 * Holds the main more-games window parts that MoreGameController_MainWindow fills and wires.
 */
using UnityEngine;
using UnityEngine.UI;

using Cook2.Framework;
using Cook2.MVC;
using Cook2.Town;
using Cook2.Framework.UI;

/// <summary>
/// 더 많은 게임 메인창
/// </summary>
public class MoreGameView_MainWindow : IWindowView
{
	#region Fields

	public CKScrollView _scrollView;

	public Text _gameTitle;

	public Image _screenShot;

	public CKButton _downloadButton;

	public CKButton _leftButton;

	public CKButton _rightButton;

	#endregion
}
