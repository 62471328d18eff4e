/*
 * Static logging helpers that pass messages to Unity's Debug console. It also has a formatter that
 * re-indents a JSON string so that logged responses are readable. The two-argument Log sends its
 * second argument through that formatter first.
 */
using UnityEngine;

namespace SelleDor.Unity
{
	/// <summary>
	/// SelleDor SDK for Unity utils class.
	/// </summary>
	public static class PPUtils
	{	
		public static void Assert(bool condition, string msg = "")
		{
		}


		public static void Assert<T>(T value) where T: class
		{
		}

		public static void Log(string msg)
		{
			UnityEngine.Debug.Log(msg);
		}
		
		public static void Log(string msg1, string jsonString)
		{
			UnityEngine.Debug.Log(msg1 + "\n" + ArrangeJSON(jsonString));
		}
		
		public static void LogWarning(string msg)
		{
			UnityEngine.Debug.LogWarning(msg);
		}
		
		public static void LogError(string msg)
		{
			UnityEngine.Debug.LogError(msg);
		}

		public static void LogError(System.Exception e)
		{
			UnityEngine.Debug.LogError(e);
		}
		
		/// <summary>
		/// Walks the string one character at a time and tracks nesting depth. Null or empty input
		/// returns an empty string. An opening bracket adds a newline and then one more indent
		/// step. A closing bracket lowers the depth before indenting. A comma breaks the line at
		/// the current depth. Example: {"a":[1,2]} becomes six lines: {, "a":[, 1,, 2, ], }, each
		/// indented by three-space steps.
		/// </summary>
		public static string ArrangeJSON(string jsonStr)
		{
			if (string.IsNullOrEmpty(jsonStr))
			{
				return string.Empty;
			}
			
			string tab = "   ";
			string arranged = string.Empty;
			long orderNo = 0;
			string symbol = string.Empty;
			
			for (int i = 0; i < jsonStr.Length; i++)
			{
				symbol = jsonStr.Substring(i, 1);
				if (symbol.Equals("{") || symbol.Equals("["))
				{
					arranged = arranged + symbol + "\n";
					orderNo++;
					
					for (int j = 0; j < orderNo; j++)
					{
						arranged += tab;
					}
				}
				else if (symbol.Equals("}") || symbol.Equals("]"))
				{
					arranged += "\n";
					// An unmatched closing bracket can push the depth below zero; the indent loops
					// then add no tabs.
					orderNo--;
					
					for (int j = 0; j < orderNo; j++)
					{
						arranged += tab;
					}
					
					arranged += symbol;
				}
				else if (symbol.Equals(","))
				{
					arranged = arranged + symbol + "\n";
					
					for (int j = 0; j < orderNo; j++)
					{
						arranged += tab;
					}
				}
				else
				{
					arranged += symbol;
				}
			}
			
			return arranged;
		}
	}
}
