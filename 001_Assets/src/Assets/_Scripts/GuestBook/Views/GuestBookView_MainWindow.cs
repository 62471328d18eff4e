/*
 * Main guest book window view; on initialization it fills the title, the explanation and the
 * empty-balloon message from the string table.
 */
using Cook2.Town;
using UnityEngine;
using UnityEngine.UI;
using Cook2.Framework.UI;

public class GuestBookView_MainWindow : IWindowView
{
	public Text Title;
	public Text Explanation;
	public CKScrollView ScrollView;
	public EmptyBalloonView EmptyBalloon;

	protected override void OnInitialize()
	{
		base.OnInitialize();

		Title.text = Single.Table.GetString(15010002);
		Explanation.text = Single.Table.GetString(15010003);

		EmptyBalloon.Message.text = Single.Table.GetString(15010030);
	}
}
