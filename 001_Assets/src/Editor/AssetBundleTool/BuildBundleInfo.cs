using UnityEngine;
using System.Collections.Generic;
using System.Text;
using System.Linq;

/// <summary>
/// 리비전 번호별 Patch시 번들의 버전 차이를 계산하기 위해
/// 개별 번들별로 갖는 정보
/// 
/// 해당 리비전값은 유니티에서 관리되는 값?으로
/// 해당 번들 파일에 대해서 생성된 hash code 정보를 Caching 하고 있다가
/// 만약 새로운 파일이 생성되서 해시 테이블에 저장되지 않은 새로운 값이 들어오게 되면 
/// 수정된 정보로 인지 하도록 되어있다.
/// </summary>
public class BuildBundleInfo
{
    private Hash128 hash;
    /// <summary>
    /// Filled only by makeAssetInBundleList, which replaces it with the bundle's sorted asset
    /// names. A failed load leaves the previous list in place.
    /// </summary>
    private List<string> assetNamesInBundle = new List<string>();
    private List<string> addInBundle = new List<string>();
    private List<string> removeInBundle = new List<string>();
    private List<string> buildAssets = new List<string>();
    private System.Text.StringBuilder sb = new StringBuilder(2048);

    public Hash128 BundleHash
    {
        get { return hash; }
        set { hash = value; }
    }

    public int FileSize { get; private set; }

    /// <summary>
    /// 신규로 추가될 List
    /// </summary>
    /// <returns></returns>
    public List<string> GetAddInBundle()
    {
        // The getters return the live lists, not copies. Changes made by a caller show up in later
        // MakeBuildList and print calls.
        return addInBundle;    
    }
    /// <summary>
    /// 삭제되는 리스트
    /// </summary>
    /// <returns></returns>
    public List<string> GetRemoveInBundle()
    {
        return removeInBundle;   
    }

    /// <summary>
    /// 현재 번들에 포함되어 있는 파일 정보 리스트
    /// </summary>
    /// <returns></returns>
    public List<string>GetAssetNamesInBundle()
    {
        return assetNamesInBundle;
    }
    /// <summary>
    /// 빌드시 사용될 에셋 리스트
    /// </summary>
    /// <returns></returns>
    public List<string>GetAssetsInBuildList(string extention)
    {
        List<string> assetList = new List<string>();
        foreach (var value in buildAssets)
        {
            // Path.GetExtension keeps the dot, and the comparison is case-sensitive, so pass
            // ".prefab" rather than "prefab" or ".PREFAB".
            string ext = System.IO.Path.GetExtension(value);
            if (string.Compare(ext, extention) == 0)
            {
                assetList.Add(value);
            }
        }
        return assetList;
    }
    public List<string> GetBuildAssets()
    {
        return buildAssets;
    }

    public void ClearRemoveList()
    {
        // MakeBuildList and checkDifferenceFiles only ever append to removeInBundle, and this is
        // the only place that resets it.
        removeInBundle.Clear();
    }

    /// <summary>
    /// 신규로 추가된 파일의 번들 리스트를 받아온다.
    /// </summary>
    /// <param name="newFiles"></param>
    public void AddNewFileInDirectory(List<string> newFiles)
    {
        foreach(var newFile in newFiles)
        {
            // Keeps addInBundle free of duplicates across repeated calls. newFiles must not be
            // null.
            if(addInBundle.Contains(newFile) == false)
            {
                addInBundle.Add(newFile);
            }
        }
    }

    /// <summary>
    /// 번들에 포함되어 있는 에셋 파일과
    /// 번들에 포함될 파일등과 현재 에셋 디렉토리에 존재하는 파일 정보를 비교하여
    /// 실제 빌드될 번들 리스트를 만든다.
    /// </summary>
    /// <param name="assetNamesInDirectory"></param>
    public void MakeBuildList(List<string> assetNamesInDirectory)
    {
        if(assetNamesInDirectory == null || assetNamesInDirectory.Count == 0)
        {
            Debug.LogWarningFormat("assetNamesInDirectory is null");
        }

        // buildAssets is rebuilt from scratch on each call, but removeInBundle is not cleared
        // here. Earlier removals carry over unless ClearRemoveList ran first.
        buildAssets.Clear();

        //1. 번들 리스트를 먼저 넣는다.
        foreach(var assetInBundle in assetNamesInBundle)
        {
            // Bundle assets go in first, so they keep their sorted order at the front and added
            // files follow.
            if(buildAssets.Contains(assetInBundle) == false)
            {
                buildAssets.Add(assetInBundle);
            }
        }

        //2. 추가될 리스트를 넣는다.(중복일경우 추가하지 않는다.)
        foreach (var add in addInBundle)
        {
            if(buildAssets.Contains(add) == false)
            {
                buildAssets.Add(add);
            }
        }

        //3.제거될 파일을 임시 리스트에 담는다.
        foreach (var build in buildAssets)
        {
            // Removals are collected first and deleted in a second loop, because removing from
            // buildAssets inside its own foreach throws InvalidOperationException.
            if(assetNamesInDirectory.Contains(build) == false)
            {
                removeInBundle.Add(build);
            }
        }

        //4.임시 리스트에 해당하는것을 리스트에서 삭제한다.
        foreach(var remove in removeInBundle)
        {
            // Each name is in buildAssets at most once, so removing the first occurrence is
            // enough. Names that are already gone just return false.
            buildAssets.Remove(remove);
        }
        Debug.Log("yaho");
    }


    /// <summary>
    /// 번들 파일과 디렉토리 파일을 비교하여 추가/제거될 파일을 각 리스트에 저장한다.
    /// </summary>
    /// <param name="assetNamesInDirectory"></param>
    public void checkDifferenceFiles(List<string> assetNamesInDirectory)
    {
        Debug.Log("checkDifferenceFiles....");
        if (assetNamesInBundle == null)
        {
            Debug.LogWarningFormat("internalError: assetNamesInBundle null");
            return;
        }

        if(assetNamesInBundle.Count == 0)
        {
            Debug.LogWarningFormat("번들 파일 정보가 없습니다.");
        }

        if (assetNamesInDirectory == null)
        {
            Debug.LogError("internalError: assetNamesInDirectory null.");
            return;
        }

        if (assetNamesInDirectory.Count == 0)
        {
            Debug.LogWarning("비교할 디렉토리에 파일이 없습니다.");
        }

        Debug.LogFormat("번들 파일 리스트 : {0}, 디렉토리 파일 리스트 : {1}", assetNamesInBundle.Count, assetNamesInDirectory.Count);

        //번들 파일 -> 디렉토리 파일에 비교해서 어떤 파일이 제거 되엇는지를 판별한다.
        foreach (string bundleAssetName in assetNamesInBundle)
        {
            if(assetNamesInDirectory.Contains(bundleAssetName) == false)
            {
                removeInBundle.Add(bundleAssetName);
            }
        }


        //디렉토리 파일 -> 번들 파일 에 비교해서 어떤 파일이 추가가 되었는지 판별한다.
        foreach (string assetName in assetNamesInDirectory)
        {
            // Unlike AddNewFileInDirectory, these appends have no duplicate check. Calling this
            // again without clearing the lists repeats entries.
            if (assetNamesInBundle.Contains(assetName) == false)
            {
                addInBundle.Add(assetName);
            }
        }
    }




    /// <summary>
    /// 빌드되어있는 번블 바이너리 파일을
    /// </summary>
    /// <param name="path"></param>
    /// <returns></returns>
    public bool makeAssetInBundleList(string path)
    {
        Debug.LogFormat("makeAssetInBundleList.... : {0}", path);
        if (string.IsNullOrEmpty(path))
        {
            return false;
        }

        //번들 패치가 있는지를 먼저 확인한다.
        System.IO.FileInfo info = new System.IO.FileInfo(path);
        if (info.Exists == false)
        {
            Debug.LogWarningFormat("번들 파일이 존재하지 않음: {0} ", path);
            return false;
        }

        // The bundle is loaded only to read its asset names. Unity refuses to load a bundle that
        // is already loaded, so every path after a successful load ends with Unload.
        AssetBundle bundle = AssetBundle.LoadFromFile(path);
        if (bundle == null)
        {
            Debug.LogWarningFormat("번들 파일 로딩 실패 : {0} ", path);
            return false;
        }

        string[] assetNames = bundle.GetAllAssetNames();

        if (assetNames.Length == 0)
        {
            Debug.LogWarningFormat("번들에 파일이 존재하지 않습니다 : {0} ", path);
            // Unload(true) also destroys any objects loaded from the bundle.
            bundle.Unload(true);
            return false;
        }

        System.IO.FileInfo fileInfo = new System.IO.FileInfo(path);
        // Integer division truncates to whole MiB: 5,500,000 bytes gives 5, and anything under
        // 1,048,576 bytes gives 0.
        FileSize = (int)(fileInfo.Length / (1024 * 1024));

        assetNamesInBundle = assetNames.ToList();
        // Unity returns asset names in lower case. Sorting gives a stable order for the later
        // diffs.
        assetNamesInBundle.Sort();

        Debug.LogFormat("makeAssetInBundleList.... : {0} total {1}. size = {2}", path, assetNamesInBundle.Count, FileSize);

        bundle.Unload(true);

        return true;
    }


#region DEBUG
    public void printAssetNamesInBundle()
    {
        Debug.Log("printAssetNamesInBundle....");
        foreach (string assetName in assetNamesInBundle)
        {
            Debug.Log(string.Format("bundleInAssetName : {0}", assetName));
        }
    }

    public void printAssetInDirectoryList(List<string> assetNamesInDirectory)
    {
        Debug.Log("printAssetInDirectoryList....");
        foreach (string assetName in assetNamesInDirectory)
        {
            Debug.Log(string.Format("directoryInAssetName : {0}", assetName));
        }
    }

    public void printAddList()
    {
        Debug.Log("printAddList....");
        foreach (var add in addInBundle)
        {
            Debug.Log(string.Format("Add To Bundle : {0}", add));
        }
    }

    public void printRemoveList()
    {
        Debug.Log("printRemoveList....");
        foreach (var remove in removeInBundle)
        {
            Debug.Log(string.Format("Remove From Bundle : {0}", remove));
        }
    }

    public void printMakeBundleList()
    {
        Debug.Log("printMakeBundleList....");
        foreach (var build in buildAssets)
        {
            Debug.Log(string.Format("MakeBundleLists : {0}", build));
        }
    }
#endregion

}
