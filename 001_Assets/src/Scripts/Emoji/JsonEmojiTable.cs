/*
 * Reads the emoji table from JSON and builds a regex character-class string from the first
 * character of each entry. IsLoadTable reports false and GetData returns null; the work happens in
 * LoadJsonTable.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using JsonFx.Json;
using JsonFx.Serialization;
using JsonFx.Serialization.Resolvers;
using SimpleJSON;

public class JsonEmojiTable : CKBaseTable
{
    /// <summary>
    /// \p{Cs} matches UTF-16 surrogate code units, so it finds symbols outside the Basic
    /// Multilingual Plane.
    /// </summary>
    public string regex = @"\p{Cs}";
    public JsonEmojiTable ()
    {
        m_strFileName = "EmojiTable";
    }

    public override void Initialize ()
    {
    }

    public override ICollection GetData()
    {
        return null;
    }

    public override bool IsLoadTable ()
    {
        return false;
    }

    public override bool? LoadJsonTable (JSONNode pJson, string strFileName )
    {
        if( null == pJson ) return false;

        Initialize ();

        StringBuilder emojis = new StringBuilder();
        emojis.Append( "(?:[" );
        for ( int i = 0, count = pJson.Count; i < count; ++i )
        {
            string symbol = pJson[i]["char"].Value.ToString();
            
            if ( string.IsNullOrEmpty(symbol) ) continue;
            if( !Regex.IsMatch( symbol, regex ) )
            {
                symbol = GetFirstStringToUnicode(symbol);
                emojis.Append( symbol );
                emojis.Append( "|" );
            }
        }
        // The class always ends with U+FE0E and U+FE0F, so the result is "(?:[" plus the escapes,
        // those two characters and "])".
        emojis.Append( "\uFE0E" );
        emojis.Append( "\uFE0F" );
        emojis.Append( "])" );

        string emoji = emojis.ToString();

        return true;
    }

    public string GetStringToUnicode(string str)
    {
        StringBuilder sb = new StringBuilder();
        string getstr = str;
        char[] chars = getstr.ToCharArray();
        foreach (char c in chars)
        {
            int strasc = Convert.ToInt32(c);
            string hval = string.Format("{0:X4}", strasc);
            sb.Append(@"\u");
            sb.Append(hval);
        }
        return sb.ToString();
    }

    /// <summary>
    /// Same as GetStringToUnicode but for the first unit only; an empty string has no first char
    /// and throws, which is why the caller skips empty values.
    /// </summary>
    private string GetFirstStringToUnicode(string str)
    {
        StringBuilder sb = new StringBuilder();
        string getstr = str;
        char[] chars = getstr.ToCharArray();
        int strasc = Convert.ToInt32(chars[0]);
        string hval = string.Format("{0:X4}", strasc);
        sb.Append(@"\u");
        sb.Append(hval);
        return sb.ToString();
    }
}
