/*
 * Holds the working state of a bundle build in tables keyed by a main key. BundleList maps each
 * main key to its bundle files (sub keys) and their BuildBundleInfo, while DirectoryFileList,
 * RemainFileList and BundleFileList map main keys to plain file-name lists. A main key must be
 * registered with AddMainKey before AddDataElement will put anything under it, and the add,
 * remove, size and lookup methods pick their table through the DataType value. Sub-key names come
 * from GetFileName, which the int-indexed lookup and AddSubKeyElement share, and GetBundleFileList
 * turns every sub key into a ".unity3d" file name.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;

public class BundleMakerData
{
    /// <summary>
    /// Selects the table a call works on; AssetInBundle addresses BundleFileList, and BundleList
    /// addresses the nested bundle table.
    /// </summary>
    public enum DataType
    {
        BundleList = 0,
        DirectoryFileList,
        RemainFileList,
        AssetInBundle,
    }

    /// <summary>
    /// Maps a main key to a table of bundle file names and their build info. An inner table can be
    /// null after SetMainKeyData, and the readers here and in the reporter skip null ones.
    /// </summary>
    public Dictionary<string, Dictionary<string, BuildBundleInfo>> BundleList = new Dictionary<string, Dictionary<string, BuildBundleInfo>>();
    public Dictionary<string, List<string>> DirectoryFileList = new Dictionary<string, List<string>>();            // 번들 되어질 경로에 있는 모든 파일 리스트 (에셋 인포에서 제외된 파일포함)
    public Dictionary<string, List<string>> RemainFileList = new Dictionary<string, List<string>>();                // 에셋 인포에 등록된 에셋 제외한 파일 리스트
    public Dictionary<string, List<string>> BundleFileList = new Dictionary<string, List<string>>();                // BundleList에 번들화중인 에셋 리스트
    /// <summary>
    /// Names of bundles reported as added; cleared together with BundleList.
    /// </summary>
    public List<string> NewBundles = new List<string>();

    /// <summary>
    /// Cleared by ClearAll and by every Clear(DataType) call; nothing else here touches these two
    /// collections.
    /// </summary>
    public List<ResHolderExtInfo> ResourceHoldersInBundle = new List<ResHolderExtInfo>();
    public Dictionary<string, List<string>> ResourceHoldersInBundleTemp = new Dictionary<string, List<string>>();

    /// <summary>
    /// One buffer reused by both GetFileName overloads; each call empties it before writing.
    /// </summary>
    private StringBuilder sb = new StringBuilder(1024);

    public BundleMakerData()
    {

    }

    /// <summary>
    /// Empties every table at once, unlike Clear(DataType), which clears one table plus the
    /// resource-holder collections.
    /// </summary>
    public void ClearAll()
    {
        BundleList.Clear();
        DirectoryFileList.Clear();
        RemainFileList.Clear();
        BundleFileList.Clear();
        NewBundles.Clear();
        ResourceHoldersInBundle.Clear();
        ResourceHoldersInBundleTemp.Clear();
    }

    /// <summary>
    /// Lists every bundle file name across all main keys with ".unity3d" appended, e.g. sub key
    /// "ui_007" gives "ui_007.unity3d". Main keys whose inner table is null are skipped, and a new
    /// list is built on each call.
    /// </summary>
    public List<string> GetBundleFileList()
    {
        List<string> data = new List<string>();
        foreach (var item in BundleList)
        {
            if (null == item.Value)
                continue;

            foreach (var elem in BundleList[item.Key])
            {
                data.Add(string.Format("{0}.unity3d", elem.Key));
            }
        }
        return data;
    }

    /// <summary>
    /// Clearing BundleList also clears BundleFileList and NewBundles. Whatever type is passed, both
    /// resource-holder collections are cleared afterwards.
    /// </summary>
    public void Clear(DataType type)
    {
        switch (type)
        {
            case DataType.BundleList:
                {
                    if (null != BundleList)
                    {
                        BundleList.Clear();
                        BundleFileList.Clear();
                        NewBundles.Clear();
                    }
                }
                break;
            case DataType.DirectoryFileList:
                {
                    if (null != DirectoryFileList)
                    {
                        DirectoryFileList.Clear();
                    }
                }
                break;
            case DataType.RemainFileList:
                {
                    if (null != RemainFileList)
                    {
                        RemainFileList.Clear();
                    }
                }
                break;
            case DataType.AssetInBundle:
                {
                    if (null != BundleFileList)
                    {
                        BundleFileList.Clear();
                    }
                }
                break;
        }

        ResourceHoldersInBundle.Clear();
        ResourceHoldersInBundleTemp.Clear();
    }

    /// <summary>
    /// Only the three list tables are counted; BundleList, an unknown main key or a null list gives
    /// 0.
    /// </summary>
    public int GetListSize(DataType type, string mainKey)
    {
        switch (type)
        {
            case DataType.DirectoryFileList:
                if (null != DirectoryFileList && DirectoryFileList.ContainsKey(mainKey))
                {
                    return DirectoryFileList[mainKey].Count;
                }
                break;
            case DataType.RemainFileList:
                if (null != RemainFileList && RemainFileList.ContainsKey(mainKey))
                {
                    return null != RemainFileList[mainKey] ? RemainFileList[mainKey].Count : 0;
                }
                break;
            case DataType.AssetInBundle:
                if (null != BundleFileList && BundleFileList.ContainsKey(mainKey))
                {
                    return null != BundleFileList[mainKey] ? BundleFileList[mainKey].Count : 0;
                }
                break;
        }

        return 0;
    }

    /// <summary>
    /// The index goes through GetFileName, so index 0 looks up the sub key equal to mainKey and
    /// index 3 looks up "mainKey_003". Returns null when either key is absent.
    /// </summary>
    public BuildBundleInfo GetBundleInfo(string mainKey, int subKeyIndex)
    {
        string subKey = GetFileName(mainKey, subKeyIndex);
        if (ContainSubKey(mainKey, subKey))
        {
            return BundleList[mainKey][subKey];
        }

        return null;
    }

    public BuildBundleInfo GetBundleInfo(string mainKey, string subKey)
    {
        if (ContainSubKey(mainKey, subKey))
        {
            return BundleList[mainKey][subKey];
        }

        return null;
    }

    /// <summary>
    /// Removes one file name from a list table. Nothing changes when data is not a string, the main
    /// key is missing, the name is not in the list, or the type is BundleList.
    /// </summary>
    public void RemoveDataElement(DataType type, string mainKey, object data)
    {
        switch (type)
        {
            case DataType.DirectoryFileList:
                {
                    if (null != DirectoryFileList
                     && DirectoryFileList.ContainsKey(mainKey)
                     && data is string)
                    {
                        string fileName = (string)data;
                        if (DirectoryFileList[mainKey].Contains(fileName))
                        {
                            DirectoryFileList[mainKey].Remove(fileName);
                        }
                    }
                }
                break;
            case DataType.RemainFileList:
                {
                    if (null != RemainFileList
                     && RemainFileList.ContainsKey(mainKey))
                    {
                        // A null list under an existing key is replaced by an empty one, even
                        // though nothing is removed afterwards.
                        if (null == RemainFileList[mainKey])
                        {
                            RemainFileList[mainKey] = new List<string>();
                        }

                        if (data is string)
                        {
                            if (RemainFileList[mainKey].Contains((string)data))
                            {
                                RemainFileList[mainKey].Remove((string)data);
                            }
                        }
                    }
                }
                break;
            case DataType.AssetInBundle:
                {
                    if (null != BundleFileList
                     && BundleFileList.ContainsKey(mainKey)
                     && data is string)
                    {
                        if (BundleFileList[mainKey].Contains((string)data))
                        {
                            BundleFileList[mainKey].Remove((string)data);
                        }
                    }
                }
                break;
        }
    }

    /// <summary>
    /// The main key must already exist (see AddMainKey); otherwise nothing is added and false is
    /// returned. Once the key exists the result is true even when data is not a string or is
    /// already present, so true means only that the key was found.
    /// </summary>
    public bool AddDataElement(DataType type, string mainKey, object data)
    {
        bool result = false;

        switch (type)
        {
            case DataType.BundleList:
                {
                    if (null != BundleList
                     && BundleList.ContainsKey(mainKey))
                    {
                        if (null == BundleList[mainKey])
                        {
                            BundleList[mainKey] = new Dictionary<string, BuildBundleInfo>();
                        }

                        // For BundleList, data is the sub key and a new BuildBundleInfo is stored
                        // under it; an existing sub key keeps its current info.
                        if (data is string)
                        {
                            string subKey = (string)data;
                            if (!BundleList[mainKey].ContainsKey(subKey))
                            {
                                BundleList[mainKey].Add(subKey, new BuildBundleInfo());
                            }
                            else
                            {
                                Debug.LogWarningFormat("DirectoryFileList: mainKey {0} , {1} already exist", mainKey, subKey);
                            }
                                
                        }
                        return true;
                    }
                }
                break;
            case DataType.DirectoryFileList:
                {
                    if (null != DirectoryFileList
                     && DirectoryFileList.ContainsKey(mainKey))
                    {
                        if (null == DirectoryFileList[mainKey])
                        {
                            DirectoryFileList[mainKey] = new List<string>();
                        }

                        if (data is string)
                        {
                            string subKey = (string)data;
                            if (!DirectoryFileList[mainKey].Contains(subKey))
                            {
                                DirectoryFileList[mainKey].Add(subKey);
                            }
                            else
                            {
                                Debug.LogWarningFormat("DirectoryFileList: mainKey {0} , {1} already exist", mainKey, subKey);
                            }
                        }

                        return true;
                    }
                }
                break;
            case DataType.RemainFileList:
                {
                    if (null != RemainFileList
                     && RemainFileList.ContainsKey(mainKey))
                    {
                        if (null == RemainFileList[mainKey])
                        {
                            RemainFileList[mainKey] = new List<string>();
                        }

                        if (data is string)
                        {
                            string fileName = (string)data;
                            if (!RemainFileList[mainKey].Contains(fileName))
                            {
                                RemainFileList[mainKey].Add((string)data);
                            }
                            else
                            {
                                Debug.LogWarningFormat("RemainFileList: mainKey {0} , {1} already exist", mainKey, fileName);
                            }
                        }
                        return true;
                    }
                }
                break;
            case DataType.AssetInBundle:
                {
                    if (null != BundleFileList
                     && BundleFileList.ContainsKey(mainKey))
                    {
                        if (null == BundleFileList[mainKey])
                        {
                            BundleFileList[mainKey] = new List<string>();
                        }

                        if (data is string)
                        {
                            string elem = (string)data;
                            // Duplicates in BundleFileList are skipped without a warning, unlike
                            // in the other tables.
                            if (!BundleFileList[mainKey].Contains(elem))
                            {
                                BundleFileList[mainKey].Add((string)data);
                            }
                        }

                        return true;
                    }
                }
                break;
        }

        return result;
    }

    /// <summary>
    /// Registers an empty container for a new main key. Returns true only if the key was absent, so
    /// an existing key keeps its contents and gives false.
    /// </summary>
    public bool AddMainKey(DataType type, string mainKey)
    {
        bool result = false;

        switch (type)
        {
            case DataType.BundleList:
                {
                    if (null != BundleList && !BundleList.ContainsKey(mainKey))
                    {
                        BundleList.Add(mainKey, new Dictionary<string, BuildBundleInfo>());
                        return true;
                    }
                }
                break;
            case DataType.DirectoryFileList:
                {
                    if (null != DirectoryFileList && !DirectoryFileList.ContainsKey(mainKey))
                    {
                        DirectoryFileList.Add(mainKey, new List<string>());
                        return true;
                    }
                }
                break;
            case DataType.RemainFileList:
                {
                    if (null != RemainFileList && !RemainFileList.ContainsKey(mainKey))
                    {
                        RemainFileList.Add(mainKey, new List<string>());
                        return true;
                    }
                }
                break;
            case DataType.AssetInBundle:
                {
                    if (null != BundleFileList && !BundleFileList.ContainsKey(mainKey))
                    {
                        BundleFileList.Add(mainKey, new List<string>());
                        return true;
                    }
                }
                break;
        }

        return result;
    }

    /// <summary>
    /// Replaces the whole inner table of an existing BundleList key with the caller's dictionary
    /// instance, null included. An unknown key is not added and gives false.
    /// </summary>
    public bool SetMainKeyData(string mainKey, Dictionary<string, BuildBundleInfo> data)
    {
        if (Contain(DataType.BundleList, mainKey))
        {
            BundleList[mainKey] = data;
            return true;
        }

        return false;
    }

    /// <summary>
    /// Checks BundleList only; the other tables are checked through Contain.
    /// </summary>
    public bool IsMainKeyExist(string mainKey)
    {
        return BundleList.ContainsKey(mainKey);
    }

    /// <summary>
    /// Creates the BuildBundleInfo for the sub key named by GetFileName. A missing main key logs an
    /// error and returns null. An existing sub key logs a warning and returns its current info, so
    /// the result is non-null whenever the main key exists.
    /// </summary>
    public BuildBundleInfo AddSubKeyElement(string mainKey, int subKey)
    {
        string subName = GetFileName(mainKey, subKey);

        if (!BundleList.ContainsKey(mainKey))
        {
            Debug.LogErrorFormat("{0}, {1} 의 메인키가 존재하지 않습니다.새로운 키를 생성할 수 없습니다.", mainKey, subKey);
            return null;
        }
        else if (BundleList[mainKey].ContainsKey(subName))
        {
            Debug.LogWarningFormat("{0}, {1} 이 이미 존재합니다. 새로운 키를 생성할 수 없습니다.", mainKey, subKey);
            return BundleList[mainKey][subName];
        }

        BuildBundleInfo data = new BuildBundleInfo();
        BundleList[mainKey].Add(subName, data);
        return data;
    }

    /// <summary>
    /// Index 0 gives the main key itself, and any other index is appended with at least three
    /// digits, e.g. ("ui", 7) gives "ui_007" and ("ui", 1234) gives "ui_1234". A negative index
    /// keeps its sign: -5 gives "ui_-005".
    /// </summary>
    public string GetFileName(string mainKey, int subKey)
    {
        sb.Remove(0, sb.Length);
        if (subKey == 0)
        {
            sb.AppendFormat("{0}", mainKey);
        }
        else
        {
            sb.AppendFormat("{0}_{1:D3}", mainKey, subKey);
        }

        return sb.ToString();
    }

    /// <summary>
    /// Appends the sub key as given, without padding, so "7" gives "ui_7" rather than "ui_007".
    /// Only the exact text "000" maps to the main key alone.
    /// </summary>
    public string GetFileName(string mainKey, string subKey)
    {
        sb.Remove(0, sb.Length);
        if (string.Compare("000", subKey) == 0)
        {
            sb.AppendFormat("{0}", mainKey);
        }
        else
        {
            sb.AppendFormat("{0}_{1}", mainKey, subKey);
        }

        return sb.ToString();
    }

    /// <summary>
    /// True only when the table for that type holds the main key; the null checks guard each table
    /// reference.
    /// </summary>
    public bool Contain(DataType type, string mainKey)
    {
        switch (type)
        {
            case DataType.BundleList:
                {
                    if (null != BundleList && BundleList.ContainsKey(mainKey))
                        return true;
                }
                break;
            case DataType.DirectoryFileList:
                {
                    if (null != DirectoryFileList && DirectoryFileList.ContainsKey(mainKey))
                        return true;
                }
                break;
            case DataType.RemainFileList:
                {
                    if (null != RemainFileList && RemainFileList.ContainsKey(mainKey))
                        return true;
                }
                break;
            case DataType.AssetInBundle:
                {
                    if (null != BundleFileList && BundleFileList.ContainsKey(mainKey))
                        return true;
                }
                break;
        }
        return false;
    }

    /// <summary>
    /// Looks in BundleList only; false when the main key is absent or lacks the sub key.
    /// </summary>
    public bool ContainSubKey(string mainKey, string subKey)
    {
        if (Contain(DataType.BundleList, mainKey))
        {
            if (BundleList[mainKey].ContainsKey(subKey))
            {
                return true;
            }
        }

        return false;
    }
}
