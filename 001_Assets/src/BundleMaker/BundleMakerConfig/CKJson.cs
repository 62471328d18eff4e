using System;
using System.IO;
using UnityEngine;
using SimpleJSON;

/// <summary>
/// JSON 파일 로더 (번들 설정 파일 등 로컬 파일을 읽어 SimpleJSON 노드로)
/// </summary>
public class CKJson
{
    public CKJson()
    {
    }

    /// <summary>
    /// 로컬 파일을 읽는다. 파일이 없거나 JSON 이 아니면 null
    /// </summary>
    public JSONNode LoadLocal(string pathWithFileName)
    {
        if (string.IsNullOrEmpty(pathWithFileName) || false == File.Exists(pathWithFileName))
        {
            Debug.LogWarningFormat("CKJson : {0} 파일이 없습니다.", pathWithFileName);
            return null;
        }

        try
        {
            return JSONNode.Parse(File.ReadAllText(pathWithFileName));
        }
        catch (Exception e)
        {
            Debug.LogWarningFormat("CKJson : {0} 파싱 실패 - {1}", pathWithFileName, e.Message);
            return null;
        }
    }
}
