/*
 * Reads a JSON bundle list from disk into a table keyed by bundle name, where each entry holds an
 * integration flag and the asset paths to pack. LoadConfigFile empties the table, then walks the
 * "bundlelist" array. It skips entries whose name repeats an earlier one or is empty, and inside
 * an entry it skips paths that repeat or are empty, so the first occurrence wins. The other
 * members read that table, and IsLoaded reports true only once at least one bundle was kept.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using SimpleJSON;

public class CKBundleMakerConfig
{
    /// <summary>
    /// Settings for one bundle; Integration defaults to true and AssetPath starts empty.
    /// </summary>
    public class BundleOutputArg
    {
        public bool Integration = true;
        public List<string> AssetPath = new List<string>();

        public BundleOutputArg()
        {

        }

        public BundleOutputArg(bool integration, List<string> path)
        {
            Integration = integration;
            AssetPath = path;
        }
    }

    /// <summary>
    /// Maps each bundle name to its settings; filled only by LoadConfigFile.
    /// </summary>
    protected Dictionary<string, BundleOutputArg> candidates = new Dictionary<string, BundleOutputArg>();

    public CKBundleMakerConfig()
    {
    }

    public bool IsLoaded()
    {
        return candidates.Count > 0;
    }

    /// <summary>
    /// Returns the stored list itself, not a copy, so changes made by the caller show up in the
    /// config; an unknown name gives null.
    /// </summary>
    public List<string> GetPath(string bundleName)
    {
        if (!candidates.ContainsKey(bundleName))
        {
            return null;
        }

        return candidates[bundleName].AssetPath;
    }

    /// <summary>
    /// The enumerator becomes invalid if the table changes while it is in use, for example through
    /// Clear or LoadConfigFile.
    /// </summary>
    public Dictionary<string, BundleOutputArg>.Enumerator GetDataEnumerator()
    {
        if (null == candidates)
            return (new Dictionary<string, CKBundleMakerConfig.BundleOutputArg>.Enumerator());

        return candidates.GetEnumerator();
    }

    public void Clear()
    {
        candidates.Clear();
    }

    /// <summary>
    /// Returns false and leaves the table empty when the JSON can't be loaded.
    /// </summary>
    public bool LoadConfigFile(string pathWithFileName)
    {
        Clear();
        var loader = new CKJson();
        JSONNode json = loader.LoadLocal(pathWithFileName);
        if (null == json)
        {
            Debug.LogErrorFormat("{0} 로딩 실패", pathWithFileName);
            return false;
        }

        candidates.Clear();

        for (int bundleInfoIndex = 0; bundleInfoIndex < json["bundlelist"].Count; ++bundleInfoIndex)
        {
            var subJson = json["bundlelist"][bundleInfoIndex];
            string bundleName = string.Copy((string)subJson["name"]);
            // The duplicate test runs before the empty-name test, so an entry named like an
            // earlier one is dropped with a warning and none of its settings are kept.
            if (candidates.ContainsKey(bundleName))
            {
                Debug.LogWarningFormat("{0} :이름을 가진 번들이 이미 있습니다. 해당 정보는 빌드에 제외됩니다.", bundleName);
            }
            else
            {
                if (string.IsNullOrEmpty(bundleName))
                {
                    Debug.LogWarningFormat("{0}  비어 있는 번들 이름이 존재합니다.", bundleName);
                    continue;
                }

                candidates.Add(bundleName, new BundleOutputArg());
                candidates[bundleName].Integration = subJson["integration"].AsBool;

                for (int bundlePathIndex = 0; bundlePathIndex < subJson["path"].Count; ++bundlePathIndex)
                {
                    // A repeated path within one bundle is dropped; the same path listed under two
                    // bundles is kept in both.
                    if (candidates[bundleName].AssetPath.Contains(subJson["path"][bundlePathIndex]))
                    {
                        Debug.LogWarningFormat("{0} : {1} 에셋 이름이 이미 리스트에 있습니다. 해당 정보는 빌드에 제외됩니다.", bundleName, subJson["path"][bundlePathIndex]);
                        continue;
                    }

                    if (string.IsNullOrEmpty(subJson["path"][bundlePathIndex]))
                    {
                        Debug.LogWarningFormat("{0} : {1} 비어 있는 에셋 이름이 존재합니다.", bundleName, subJson["path"][bundlePathIndex]);
                        continue;
                    }

                    candidates[bundleName].AssetPath.Add(string.Copy(subJson["path"][bundlePathIndex]));
                }
            }
        }
        Debug.Log("json file loading complete");
        return true;
    }
}
