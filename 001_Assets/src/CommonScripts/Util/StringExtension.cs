//==============================================
// comment : 문자열 확장 (StringUtility 의 함수를 문자열에서 바로 부른다)
//==============================================
public static class StringExtension
{
    public static string InsertNewLine(this string text, int limit)
    {
        return StringUtility.InsertNewLine(text, limit);
    }

    public static string ReplaceByParameter(this string _origin, params string[] _list)
    {
        return StringUtility.ReplaceByParameter(_origin, _list);
    }

    public static string CheckRecipeName(this string _words, int _lineinsert)
    {
        return StringUtility.CheckRecipeName(_words, _lineinsert);
    }
}
