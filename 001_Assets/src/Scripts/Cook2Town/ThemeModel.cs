/*
 * Wraps theme table rows as models. RecipeThemeModel reads Id and Name straight from its row,
 * which SetData can replace. ThemeModel looks its name up in the string table by NameIndex.
 */
using UniLinq;
using Cook2.Town;
using Cook2.MVC;

namespace Cook2.Town
{
	public class RecipeThemeModel : IModel
	{
		private RecipeThemeData m_tableData;

		public RecipeThemeModel(RecipeThemeData tableData)
		{
			m_tableData = tableData;
		}

		public void SetData(RecipeThemeData tableData)
		{
			m_tableData = tableData;
		}

		public uint GetID() { return m_tableData.Id; }
		public string GetName() { return m_tableData.Name; }
	}

	public class ThemeModel : IModel
	{
		private ThemeInfo m_tableData = null;

		public ThemeModel(ThemeInfo tableData)
		{
			m_tableData = tableData;
		}

		public uint GetID() { return m_tableData.ThemeID; }
		public string GetName() { return Single.Table.GetString(m_tableData.NameIndex); }
	}
}
