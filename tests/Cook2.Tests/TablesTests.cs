using System;
using System.IO;
using UnityEngine;
using UnityHost;
using Xunit;

namespace Cook2.Tests
{
	// The tables load from their shipped files during Loading and answer the game's lookups.
	public class TablesTests
	{
		static TablesTests()
		{
			string dir = AppContext.BaseDirectory;
			while (dir != null && !Directory.Exists(Path.Combine(dir, "001_Assets", "Resources", "Table")))
				dir = Path.GetDirectoryName(dir);
			UnityEngine.PlayerLoop.DataRoot = Path.Combine(dir, "001_Assets");
		}

		static CKTableData LoadAll(out int iFailed)
		{
			CKTableData pTable = new CKTableData();
			int iBad = 0;
			foreach (CKLoadData pInfo in pTable.GetLoadList(eSceneType.Restaurant).Values)
				pTable.Load(pInfo, null, (n, r) => { if (!r.IsSuccess) iBad++; });
			iFailed = iBad;
			return pTable;
		}

		// From the program's start: by the title, Loading has loaded every table from its file through the data
		// manager, and the game's lookups answer from them (a string by id, a level's data, a recipe, an object's info).
		[Fact]
		public void BootedGameLoadedEveryTableAndAnswersLookups()
		{
			Host.Start();
			Host.Server.Queue("Login", Host.ReturningPlayerLogin());
			UnityEngine.SceneManagement.SceneManager.LoadScene("Intro");
			PlayerLoop.RunUntil(Host.IsStartButtonShown, 3000);

			Assert.True(Single.Table.IsAllLoad());
			Assert.Empty(Single.Table.GetLoadList(eSceneType.Restaurant));
			Assert.Equal("終了", Single.Table.GetString(1010100));
			Assert.Equal("通信に失敗しました。\n再試行しますか？", Single.Table.GetString(1010095u));
			Assert.Equal(3, Single.Table.GetLevelDataInfo(2).MaxStoveCount);
			Assert.Equal("オムライス", Single.Table.GetRecipeData(1001).name);
			Assert.Equal(Cook2.ObjectCategory.Table, Single.Table.GetObjectInfo(20001).Category);
			Host.Stop();
		}

		// A row the file lacks takes the table's own path.
		[Fact]
		public void AMissingRowTakesTheTablesOwnPath()
		{
			int iFailed;
			CKTableData pTable = LoadAll(out iFailed);

			Assert.Equal(0, iFailed);
			Assert.Equal(string.Empty, pTable.GetString(0));
			Assert.Equal("Not Found Text - 99", pTable.GetString(99));
			Assert.False(pTable.IsContainObjectInfo(1));
		}

		[Fact]
		public void ByteFormGivesBackTheSameRows()
		{
			XMLStringInfoDB pStrings = new XMLStringInfoDB();
			byte[] pBytes = pStrings.GetBytesTable();
			int iRows = pStrings.GetData().Count;

			XMLStringInfoDB pCopy = new XMLStringInfoDB();
			Assert.True(pCopy.LoadBytesTable(pBytes));
			Assert.Equal(iRows, pCopy.GetData().Count);
			Assert.Equal(pStrings.GetInfo(1010095), pCopy.GetInfo(1010095));
			Assert.Equal(Convert.ToBase64String(pBytes), Convert.ToBase64String(pCopy.GetBytesTable()));
		}

		[Fact]
		public void AMissingFileFailsTheLoad()
		{
			CKTableData pTable = new CKTableData();
			CKLoadEndInfo pResult = null;
			pTable.Load(new CKLoadData(eDataType.LocalTable, "XMLNoSuchInfoDB"), null, (n, r) => pResult = r);

			Assert.Equal(eLoadErrorCode.Common_NotFound, pResult.m_eErrorCode);
			Assert.False(new XMLUrlInfoDB().LoadXML("XMLNoSuchInfoDB"));
		}
	}
}
