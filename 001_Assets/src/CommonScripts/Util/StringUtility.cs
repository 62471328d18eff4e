using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using UnityEngine;

/// <summary>
/// 문자열 유틸 클래스
/// </summary>
public class StringUtility
{
    private const int m_TextLimit = 56;

    /// <summary>
    /// Blocks instantiation at runtime; all members are static.
    /// </summary>
    public StringUtility()
    {
        throw new UnityException("Static Class");
    }

    #region Util Method
    /// <summary>
    /// 숫자 여부
    /// </summary>
    public static bool IsNumeric(string _string)
    {
        float _result;
        // Uses the current culture, so whether "1.5" parses depends on the decimal separator. Null
        // gives false.
        return float.TryParse(_string, out _result);
    }

    /// <summary>
    /// 첫글자가 숫자인지 여부
    /// </summary>
    public static bool HasFirstNumber(string _string)
    {
        bool _result = false;
        // Expects a non-empty string, because index 0 is read without a length check.
        if ('0' <= _string[0] && _string[0] <= '9')  // 현재 글자가 숫자인지 확인
        {
            _result = true;
        }
        return _result;
    }

    /// <summary>
    /// 문자열에 한글,영문,숫자만 사용가능한지 여부
    /// </summary>
    public static bool HasValidCharacter(string _s, bool _isAllowLocalizationCharacter = true)
    {
        bool _result = true;
        char _c;
        for (int i = 0; i < _s.Length; ++i)
        {
            _c = _s[i];
            // ASCII digits, letters and underscore always pass. An empty string returns true.
            if ('0' <= _c && _c <= '9' || 'A' <= _c && _c <= 'Z' || _c == '_' || 'a' <= _c && _c <= 'z')
            {
                continue;
            }

            // OtherLetter covers scripts such as Hangul, kana and CJK ideographs.
            if (_isAllowLocalizationCharacter && char.GetUnicodeCategory(_c) == UnicodeCategory.OtherLetter)
            {
                continue;
            }

            _result = false;
            break;
        }

        return _result;
    }

    /// <summary>
    /// 대문자 앞에 space( ) 문자열 추가
    /// </summary>
    public static string InsertSpaceAtBeforeUpperCharacter(string _s)
    {
        string _result = string.Empty;
        for (int i = 0; i < _s.Length; ++i)
        {
            // The first character never gets a space. "MyName" becomes "My Name", and "ABC"
            // becomes "A B C".
            if (i > 0 && char.IsUpper(_s[i]))
            {
                _result += " ";
            }
            _result += _s[i].ToString();
        }

        return _result;
    }

    /// <summary>
    /// 문자열에 한글이 있는지에 대한 인덱스 반환
    /// </summary>
    public static List<int> GetOtherCharacterIndex(string _s)
    {
        List<int> _result = new List<int>();
        char[] _chars = _s.ToCharArray();
        int i = 0;
        foreach (char _c in _chars)
        {
            if (char.GetUnicodeCategory(_c) == UnicodeCategory.OtherLetter)
            {
                _result.Add(i);
            }
            ++i;
        }

        return _result;
    }

    /// <summary>
    /// 문자열 파라메터로 치환(#index#)
    /// </summary>
    public static string ReplaceByParameter(string _origin, params string[] _list)
    {
        string result = _origin;
        string _paramFormat = "#n#";
        // With two or more values, #1#, #2#, … are replaced in order, and replacement stops at the
        // first missing placeholder. With exactly one value, only "###" is replaced. With none,
        // the text is returned unchanged.
        if (1 < _list.Length)
        {
            for (int i = 0; i < _list.Length; ++i)
            {
                string _check = _paramFormat.Replace("n", (i + 1).ToString());

                if (0 <= result.IndexOf(_check))
                {
                    result = result.Replace(_check, _list[i]);
                }
                else
                {
                    break;
                }
            }
        }
        else if (_list.Length.Equals(1) && 0 <= result.IndexOf("###"))
        {
            result = _origin.Replace("###", _list[0]);
        }

        return result;
    }
    #endregion

    #region Get Value Form String

    public static int GetLineCount(string str)
    {
        if (string.IsNullOrEmpty(str))
            return 0;

        // A trailing newline still counts as a line: "a\nb\n" gives 3.
        return str.Split('\n').Length;
    }
    #endregion

    #region Set String
    /// <summary>
    /// 레시피 스트링ㅇ가 너무 길때 강제로 줄바꿈 주기
    /// </summary>
    public static string CheckRecipeName(string _words, int _lineinsert)
    {
        if (_words == null)
            return string.Empty;

        int _textlenth = _words.Length;

        // 이름이 _lineinsert 글자라면 그대로 반환
        if (_textlenth == _lineinsert)
        {
            return _words;
        }
        else
        {
            string _sourceString = _words;
            // 이름 길이를 _lineinsert 나눈 몫
            int _devideValue = _textlenth / _lineinsert;

            // _lineinsert 글자 뒤에 줄바꿈 문자 추가
            if (_devideValue > 0)
            {
                // Only one break is ever added. With 4, "abcdefghij" becomes "abcd\nefghij".
                // Strings shorter than _lineinsert are unchanged.
                _sourceString = _words.Insert(_lineinsert, "\n");
            }
            return _sourceString;
        }
    }

    // 2015.04.30 메시지에 줄바꿈 코드 추가
    /// <summary>
    /// 강제로 줄바꿈 기능
    /// </summary>
    public static string CheckWarningMessage(string _words, int _lineinsert)
    {
        // _words must not be null.
        int _textlenth = _words.Length;

        // 이름이 _lineinsert 글자라면 그대로 반환
        if (_textlenth == _lineinsert)
        {
            return _words;
        }
        else
        {
            string _sourceString = _words;
            // 이름 길이를 _lineinsert 나눈 몫
            int _devideValue = _textlenth / _lineinsert;
            int _insertUnit = 0;

            // _lineinsert 글자마다 강제로 줄바꿈 주는 문자 추가
            if (_devideValue > 0)
            {
                for (int i = 0; i < _devideValue; i++)
                {
                    // The + i accounts for the newlines already inserted. For length 10 and 4,
                    // breaks go at 4, then at 9, giving "abcd\nefgh\nij".
                    _insertUnit = _lineinsert * i + _lineinsert + i;
                    if (_insertUnit == _textlenth)
                    {
                        continue;
                    }
                    _sourceString = _sourceString.Insert(_insertUnit, "\n");
                }
            }
            return _sourceString;
        }
    }

    /// <summary>
    /// 지정한 문자 개수가 되면 \n 문자를 삽입한다.
    /// </summary>
    public static string InsertNewLine(string text, int limit)
    {
        if (string.IsNullOrEmpty(text))
            return text;

        var max = text.Length;
        if (max <= limit)
            return text;

        var count = 0;
        var sb = new StringBuilder();
        // '\r' is dropped from the output. Count is reset to -1 because the loop header then
        // raises it to 0. With limit 3, "abcdefg" becomes "abc\ndef\ng".
        for (int i = 0; i < max; ++i, ++count)
        {
            var ch = text[i];
            if (ch.Equals('\r'))
                continue;

            sb.Append(ch);

            if (ch.Equals('\n'))
            {
                count = -1;
            }
            else if (count == limit - 1)
            {
                sb.Append('\n');
                count = -1;
            }
        }

        return sb.ToString();
    }
    #endregion

    #region Get Screen Position
    /// <summary>
    /// 문자열의 길이만큼 좌표 계산
    /// </summary>
    /// <param name="str">문자열</param>
    /// <param name="fontSize">폰트 사이즈</param>
    /// <param name="spaceRate">스페이스 비율</param>
    /// <param name="startPosition">약간 이동시키고 싶은 경우</param>
    /// <returns>문자열의 길이</returns>
    public static float GetStringFrontPosition(string str, int fontSize, float spaceRate = 0.3f, float startPosition = 0f)
    {
        float lengthOfString = 0f;

        char[] arrayStr = str.ToCharArray();

        foreach (char c in arrayStr)
        {
            // Spaces take spaceRate of a full width. "ab c" at size 10 gives 33, so the result is
            // startPosition - 16.5, which centres the text on startPosition.
            if (c == ' ') lengthOfString += fontSize * spaceRate;

            else lengthOfString += fontSize;
        }

        return startPosition - lengthOfString * 0.5f;
    }
    #endregion

    /// <summary>
    /// Restaurant 레벨업 패널의 텍스춰순서 인덱스 얻기
    /// </summary>
    public static int GetTextureIndexOfRestaurantLevelupPanel(string strMessage)
    {
        if (string.IsNullOrEmpty(strMessage)) return -1;

        int myIndex = -1;       // 텍스춰 순서
        int frontAt = strMessage.IndexOf("@");
        int backBracket = strMessage.IndexOf("]");
        // Expects a message like "[@3]…", giving 3. The text between the first '@' and the first
        // ']' must be an integer, and '@' must come first.
        if (frontAt != -1 && backBracket != -1)
        {
            string strIndex = strMessage.Substring(frontAt + 1, backBracket - frontAt - 1);
            myIndex = int.Parse(strIndex);
        }

        return myIndex;
    }

    public static string GetStringExceptRestaurantLevelupParam(string strMessage)
    {
        if (string.IsNullOrEmpty(strMessage)) return string.Empty;

        string result = string.Empty;
        int bracket = strMessage.IndexOf("]");
        // Returns the text after the first ']'. Without one, the result is empty, not the
        // original.
        if (bracket != -1)
        {
            result = strMessage.Substring(bracket + 1, strMessage.Length - bracket - 1);
        }
        return result;
    }

    /// <summary>
    /// 28글자마다 줄바꿈하며, 56글자 초과시 2번째 줄 뒤는 생략부호 ... 으로 대체한다.
    /// </summary>
    public static string ReplaceStringToDot(string strMessage)
    {
        if (string.IsNullOrEmpty(strMessage)) return string.Empty;

        string result = string.Empty;
        // Longer text keeps 28 + 27 characters plus "...". Up to 56 characters, the text is
        // wrapped every 28 with no trailing break.
        if (strMessage.Length > m_TextLimit)
        {
            string first = strMessage.Substring(0, 28) + "\n";
            string second = strMessage.Substring(28, 27) + "...";
            result = first + second;
        }
        else
        {
            result = InsertNewLine2(strMessage, 28);
        }

        return result;
    }

    /// <summary>
    /// 지정한 문자 개수가 되면 \n 문자를 삽입한다.
    /// 마지막 문장에서는 \n 문작가 삽입되지 않는다.
    /// </summary>
    public static string InsertNewLine2(string text, int limit)
    {
        if (string.IsNullOrEmpty(text))
            return text;

        var max = text.Length;
        if (max <= limit)
            return text;

        var count = 0;
        var sb = new StringBuilder();
        for (int i = 0; i < max; ++i, ++count)
        {
            var ch = text[i];
            if (ch.Equals('\r'))
                continue;

            sb.Append(ch);

            if (ch.Equals('\n'))
            {
                count = -1;
            }
            else if (count == limit - 1 && i < max - 1)
            {
                sb.Append('\n');
                count = -1;
            }
        }

        return sb.ToString();
    }

    /// <summary>
    /// FilePath에서 File 이름 얻기
    /// </summary>
    public static string GetFileName(string pathWithName, bool returnWithExt)
    {
        // Using Path.GetFileName is not good because it will slows down the client.
        string path = pathWithName.Substring(pathWithName.LastIndexOf('/') + 1);
        // Only '/' is treated as a separator. The extension is cut at the first '.', so "a.b.png"
        // gives "a".
        if (!returnWithExt)
        {
            int period = path.IndexOf('.');
            if (period == -1) return path;
            path = path.Substring(0, period);
        }

        return path;
    }
}
