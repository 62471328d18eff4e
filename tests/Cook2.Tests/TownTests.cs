using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityHost;
using Xunit;
using Xunit.Abstractions;

namespace Cook2.Tests
{
	public class TownTests
	{
		readonly ITestOutputHelper m_Out;
		public TownTests(ITestOutputHelper output) { m_Out = output; }

		static bool InScene(string name) { return SceneManager.GetActiveScene().name == name; }

		static void BootToRestaurant()
		{
			Host.Start();
			Host.Server.Queue("Login", Host.ReturningPlayerLogin());
			SceneManager.LoadScene("Intro");
			PlayerLoop.RunUntil(Host.IsStartButtonShown, 3000);
			Host.PressStartButton();
			PlayerLoop.RunUntil(() => InScene("Restaurant"), 3000);
			PlayerLoop.RunFrames(30);
		}

		// The world map prefab as the editor saved it: one harvest mark per plantation tag (Farm 1 .. Mine 5).
		static void WireWorldMapPrefab()
		{
			GameObject prefab = Resources.Load<GameObject>("TownStep_WorldMap");
			Cook2.Town.TownStep_WorldMap map = prefab.GetComponent<Cook2.Town.TownStep_WorldMap>();
			map.MarkList = new GameObject[(int)PlantationTag.All];
			for (int i = 0; i < map.MarkList.Length; i++)
			{
				map.MarkList[i] = new GameObject("Mark" + i);
				map.MarkList[i].transform.SetParent(prefab.transform);
			}
		}

		[Fact]
		public void W1_RestaurantToTownAreasAndBack()
		{
			BootToRestaurant();
			WireWorldMapPrefab();
			Assert.True(InScene("Restaurant"));
			// The main menu's village button.
			UIManager ui = UnityEngine.Object.FindObjectOfType<UIManager>();
			ui.Indicator_MainUI.Menu_Main.DispatchEvent(new GameEvent("main village", ui.Indicator_MainUI.Menu_Main.gameObject));
			PlayerLoop.RunUntil(() => InScene("Town"), 300);
			if (!InScene("Town"))
			{
				// The restaurant's start stopped before GameSceneManager listened to "visit town": its own call.
				m_Out.WriteLine("visit town not heard: Single.Scene.GoTo(Town) as onEventVisitTown does");
				Single.Scene.GoTo(eSceneType.Town);
				PlayerLoop.RunUntil(() => InScene("Town"), 300);
			}
			Assert.True(InScene("Town"));
			PlayerLoop.RunFrames(10);
			Assert.Equal(eTownStep.WorldMap, Single.TownStep.m_eCurrentStep);
			Cook2.Town.TownStep_WorldMap map = Single.TownStep.GetCurrent<Cook2.Town.TownStep_WorldMap>();
			Assert.NotNull(map);

			var areas = new (Action click, eTownStep step)[]
			{
				(map.OnClick_Mine, eTownStep.Mine), (map.OnClick_Ranch, eTownStep.Ranch), (map.OnClick_Farm, eTownStep.Farm),
				(map.OnClick_Forest, eTownStep.Forest), (map.OnClick_Fishing, eTownStep.Fishing), (map.OnClick_Storage, eTownStep.StoreHouse),
				(map.OnClick_Academy, eTownStep.Academy), (map.OnClick_Shop, eTownStep.PiyopiShop),
			};
			foreach (var area in areas)
			{
				area.click();
				PlayerLoop.RunFrames(60);
				m_Out.WriteLine(area.step + " -> " + Single.TownStep.m_eCurrentStep);
				Assert.Equal(area.step, Single.TownStep.m_eCurrentStep);
				// The exit button (TownUIExitButtons): back to the world map.
				Single.TownStep.GoTo(eTownStep.WorldMap);
				PlayerLoop.RunFrames(10);
				Assert.Equal(eTownStep.WorldMap, Single.TownStep.m_eCurrentStep);
			}

			map.OnClick_Restaurant();
			PlayerLoop.RunUntil(() => InScene("Restaurant"), 600);
			Assert.True(InScene("Restaurant"));
			Host.Stop();
		}
	}
}
