/*
 * Level label and profile button driven by the user-info controllers.
 */
using UnityEngine.UI;
using Cook2.MVC;

public class IndicatorView_UserInfo : IView
{
	public Text		m_LevelText;
	public Button	m_ProfileButton;
}
