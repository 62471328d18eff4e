// Stands in for the UniPasteBoard clipboard plug-in: the clipboard is a string kept in memory.
public static class UniPasteBoard
{
	static string s_clipBoard = string.Empty;

	public static void SetClipBoardString(string text)
	{
		s_clipBoard = text ?? string.Empty;
	}

	public static string GetClipBoardString()
	{
		return s_clipBoard;
	}
}
