using GameProtocol;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityHost;
using Xunit;

namespace Cook2.Tests
{
	// The way every part's tests reach the game: booted as the host boots it, a returning player signs in, presses the
	// title's start button and enters the restaurant, whose last start request (GetChargeTime) is answered.
	static class Boot
	{
		// fresh: false keeps the world and the answers a test queued after its own Host.Start().
		public static void ToRestaurant(bool fresh = true)
		{
			if (fresh)
				Host.Start();
			Host.Server.Queue("Login", Host.ReturningPlayerLogin());
			SceneManager.LoadScene("Intro");
			Assert.True(PlayerLoop.RunUntil(Host.IsStartButtonShown, 3000) < 3000, "the title's start button never showed");
			Host.PressStartButton();
			PlayerLoop.RunUntil(() => SceneManager.GetActiveScene().name == "Restaurant" && Host.Server.LastRequest<Req_GetChargeTime>() != null, 3000);
			PlayerLoop.RunFrames(60);
			Assert.Equal("Restaurant", SceneManager.GetActiveScene().name);
		}

		// The text a row of the shipped string table holds (String_JP, its "^" a line break), to check a window's text against.
		public static string Text(uint id)
		{
			return Row("XMLStringInfoDB", "StringID", id.ToString(), "String_JP").Replace("^", "\n");
		}

		// An attribute of the first row of a shipped table whose key column has the value.
		public static string Row(string table, string key, string value, string column)
		{
			System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
			doc.Load(System.IO.Path.Combine(Host.FindDataRoot(), "Resources", "Table", table + ".xml"));
			System.Xml.XmlElement row = (System.Xml.XmlElement)doc.DocumentElement.SelectSingleNode(key == null ? "Row" : "Row[@" + key + "='" + value + "']");
			Assert.True(row != null, table + " has no row " + value);
			return row.GetAttribute(column);
		}
	}
}
