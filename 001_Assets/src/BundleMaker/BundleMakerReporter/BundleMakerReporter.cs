/*
 * Writes a text report after a bundle build and backs up the build output. MakeReport checks its
 * inputs and creates a folder named after the version under the report path. It fills report.txt
 * section by section, in a fixed order, from the build time, the version, the BundleMakerData
 * tables and the config's bundle list. It then writes pathFilesReport.txt from DirectoryFileList
 * and copies or moves output files into the same folder. Each private write helper emits one
 * headed section to the writer passed in.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;


public class BundleMakerReporter
{

    /// <summary>
    /// Appended to the report root to name the report folder, and searched for in reportPath by the
    /// bundle-existence checks.
    /// </summary>
    public const string SuffixReportPath = "/Report";

    private string report;              // report string value
    private string getFullReportPath;
    
    public BundleMakerReporter()
    {
    }

    /// <summary>
    /// Full path of the most recent report.txt; it is assigned before the file is opened, so it is
    /// set even if writing then fails.
    /// </summary>
    public string GetLastReportPath
    {
        get { return getFullReportPath; }
        private set { getFullReportPath = string.Copy(value); }
    }

    private string ReportPath
    {
        get { return report; }
        set { report = string.Copy(value); }
    }

    /// <summary>
    /// Returns false, before touching the disk, for an empty reportPath, null data or a version of
    /// zero or below. The folder is reportPath + "/Report" + version, so "D:/build" with version 12
    /// gives "D:/build/Report12". An IOException during writing or backup is logged and the method
    /// still returns true; other exception types propagate.
    /// </summary>
    public bool MakeReport(string reportPath, DateTime buildTime, long version, string outputBudlePath, CKBundleMakerConfig buildConfig, BundleMakerData data)
    {
        if (string.IsNullOrEmpty(reportPath))
        {
            Debug.LogErrorFormat("report 생성 경로가 올바르지 않습니다.");
            return false;
        }

        if (null == data)
        {
            Debug.LogErrorFormat("번들 빌드 데이터 정보가 올바르지 않습니다.");
            return false;
        }

        if (version <= 0)
        {
            Debug.LogErrorFormat("버전 정보를 확인해 주세요: {0}", version);
            return false;
        }

        try
        {
            DirectoryInfo dirInfo = new DirectoryInfo(reportPath + SuffixReportPath + version.ToString());
            if (!dirInfo.Exists)
                dirInfo.Create();

            GetLastReportPath = dirInfo.FullName + "/report.txt";
            // report.txt stays open until the backup below has run and is flushed and closed only
            // after that.
            TextWriter writer = new StreamWriter(getFullReportPath);

            writeHead(writer, buildTime, version);
            writeBuildBundles(writer, reportPath, data);
            writeNewBundles(writer, reportPath, data);
            writeAssetPath(writer, outputBudlePath);
            writebundlePath(writer, buildConfig);
            writeAddssets(writer, data);
            writeRemoveAssets(writer, data);

            TextWriter writerAssetInPath = new StreamWriter(dirInfo.FullName + "/pathFilesReport.txt");
            writeAssetsInPath(writerAssetInPath, data);
            writerAssetInPath.Flush();
            writerAssetInPath.Close();
            writerAssetInPath = null;
            
            // Runs after both reports are written and moves files from the output folder into the
            // report folder.
            backupFiles(data, outputBudlePath, dirInfo.FullName);
            
            writer.Flush();
            writer.Close();
            writer = null;
        }
        catch (IOException ex)
        {
            Debug.LogFormat("리포트 생성중 에러: {0}", ex.Message);
        }

        return true;
    }

    /// <summary>
    /// Looks only at the top level of workingPath. A ".unity3d" file is copied, overwriting any
    /// earlier copy, only when its name appears in GetBundleFileList, so other bundle files in the
    /// folder are not copied. ".manifest", ".txt" and ".json" files are moved instead, which leaves
    /// the output folder without them, and other extensions are untouched. Extension matching is
    /// case-sensitive.
    /// </summary>
    private void backupFiles(BundleMakerData data, string workingPath, string backupPath)
    {
        List<string> bundleAssetList = data.GetBundleFileList();

        var files = Directory.GetFiles(workingPath).ToList();
        foreach (string path in files)
        {
            FileInfo info = new FileInfo(path);
            if (info.Extension == ".unity3d"
             && bundleAssetList.Contains(info.Name))
            {
                info.CopyTo(backupPath + "/" + info.Name, true);
            }
            else if (info.Extension == ".manifest"
                  || info.Extension == ".txt"
                  || info.Extension == ".json")
            {
                // FileInfo.MoveTo throws when the target exists, so any earlier file of that name
                // is deleted first; File.Delete does nothing when there is none.
                File.Delete(backupPath + "/" + info.Name);
                info.MoveTo(backupPath + "/" + info.Name);
            }
        }
    }

    private void writeHead(TextWriter writer, DateTime buildTime, long version)
    {
        writer.WriteLine(string.Empty);
        writer.WriteLine("빌드 시간:");
        writer.WriteLine("\t{0}", buildTime);
        writer.WriteLine(string.Empty);

        writer.WriteLine(string.Empty);
        writer.WriteLine("빌드 버전:");
        writer.WriteLine("\t{0}", version);
        writer.WriteLine(string.Empty);
    }

    /// <summary>
    /// Lists each bundle file in BundleList and marks with "!!" those that have no ".unity3d" file
    /// in the folder that comes before "/Report" in reportPath.
    /// </summary>
    private void writeBuildBundles(TextWriter writer, string reportPath, BundleMakerData data)
    {
        writer.WriteLine(string.Empty);
        writer.WriteLine("빌드된 번들:");
        writer.WriteLine(string.Empty);

        var dataEnumerator = data.BundleList.GetEnumerator();
        while(dataEnumerator.MoveNext())
        {
            if (null == dataEnumerator.Current.Value)
                continue;

            var subEnumerator = dataEnumerator.Current.Value.GetEnumerator();
            while (subEnumerator.MoveNext())
            {
                // reportPath must contain "/Report": for "D:/build/Report" the check looks in
                // "D:/build". Without it, IndexOf gives -1 and Substring throws
                // ArgumentOutOfRangeException, which the IOException handler in MakeReport does
                // not catch.
                string path = reportPath.Substring(0, reportPath.IndexOf(SuffixReportPath));
                FileInfo fi = new FileInfo(path + "/" + subEnumerator.Current.Key + ".unity3d");
                if (fi.Exists)
                {
                    writer.WriteLine("\t[ {0}.unity3d ]", subEnumerator.Current.Key);
                }
                else
                {
                    writer.WriteLine("\t !! [ {0}.unity3d ]", subEnumerator.Current.Key);
                }

                writer.WriteLine(string.Empty);
            }
        }

        writer.WriteLine(string.Empty);
    }

    /// <summary>
    /// Applies the same existence check as writeBuildBundles, over NewBundles instead.
    /// </summary>
    private void writeNewBundles(TextWriter writer, string reportPath, BundleMakerData data)
    {
        writer.WriteLine(string.Empty);
        writer.WriteLine("추가된 번들:");
        writer.WriteLine(string.Empty);

        foreach (var item in data.NewBundles)
        {
            string path = reportPath.Substring(0, reportPath.IndexOf(SuffixReportPath));
            FileInfo fi = new FileInfo(path + "/" + item + ".unity3d");
            if (fi.Exists)
            {
                writer.WriteLine("\t[ {0}.unity3d ]", item);
            }
            else
            {
                writer.WriteLine("\t !! [ {0}.unity3d ]", item);
            }

            writer.WriteLine(string.Empty);
        }

        writer.WriteLine(string.Empty);
    }

    /// <summary>
    /// Only bundles whose GetAddInBundle list has entries get a heading, so a bundle with no added
    /// assets does not appear in this section.
    /// </summary>
    private void writeAddssets(TextWriter writer, BundleMakerData data)
    {
        writer.WriteLine(string.Empty);
        writer.WriteLine("추가된 에셋:");
        writer.WriteLine(string.Empty);

        var dataEnumerator = data.BundleList.GetEnumerator();
        while (dataEnumerator.MoveNext())
        {
            if (null == dataEnumerator.Current.Value)
                continue;

            var subEnumerator = dataEnumerator.Current.Value.GetEnumerator();
            while (subEnumerator.MoveNext())
            {
                var pair = subEnumerator.Current;
                List<string> assetList = pair.Value.GetAddInBundle();

                if (null != assetList && 0 < assetList.Count)
                {
                    writer.WriteLine("\t[ {0}.unity3d ]", subEnumerator.Current.Key);

                    foreach (var elem in assetList)
                    {
                        writer.WriteLine("\t\t-[Add]   {0}", elem);
                    }

                    writer.WriteLine(string.Empty);
                }
            }

        }

        writer.WriteLine(string.Empty);
    }

    /// <summary>
    /// Works like writeAddssets, but uses GetRemoveInBundle and tags each line "[Rem]".
    /// </summary>
    private void writeRemoveAssets(TextWriter writer, BundleMakerData data)
    {
        writer.WriteLine(string.Empty);
        writer.WriteLine("삭제된 에셋:");
        writer.WriteLine(string.Empty);

        var dataEnumerator = data.BundleList.GetEnumerator();
        while (dataEnumerator.MoveNext())
        {
            if(null == dataEnumerator.Current.Value)
                continue;

            var subEnumerator = dataEnumerator.Current.Value.GetEnumerator();
            while(subEnumerator.MoveNext())
            {
                var pair = subEnumerator.Current;
                List<string> assetList = pair.Value.GetRemoveInBundle();

                if (null != assetList && 0 < assetList.Count)
                {
                    writer.WriteLine("\t[ {0}.unity3d ]", subEnumerator.Current.Key);

                    foreach (var elem in assetList)
                    {
                        writer.WriteLine("\t\t-[Rem]   {0}", elem);
                    }

                    writer.WriteLine(string.Empty);
                }
            }

        }

        writer.WriteLine(string.Empty);
    }

    


    private void writeAssetPath(TextWriter writer, string outputBundlePath)
    {
        writer.WriteLine(string.Empty);
        writer.WriteLine("번들 생성 경로:");
        writer.WriteLine(string.Empty);
        writer.WriteLine("\t{0}", outputBundlePath);
        writer.WriteLine(string.Empty);
    }

    /// <summary>
    /// Writes every config bundle name, followed by its asset paths when it has any.
    /// </summary>
    private void writebundlePath(TextWriter writer, CKBundleMakerConfig buildConfig)
    {
        writer.WriteLine(string.Empty);
        writer.WriteLine("에셋 로드 경로:");
        writer.WriteLine(string.Empty);
        var enumerator = buildConfig.GetDataEnumerator();
        while (enumerator.MoveNext())
        {
            writer.WriteLine("\t{0}", enumerator.Current.Key);
            if (null != enumerator.Current.Value)
            {
                if (0 < enumerator.Current.Value.AssetPath.Count)
                {
                    foreach (var path in enumerator.Current.Value.AssetPath)
                    {
                        writer.WriteLine("\t\t- {0}", path);
                    }
                }
            }
        }
        writer.WriteLine(string.Empty);
    }

    /// <summary>
    /// Lists each bundle file with a file count and its GetBuildAssets entries; unlike the add and
    /// remove sections, a bundle with no assets still gets its heading.
    /// </summary>
    private void writeAssetsInBundles(TextWriter writer, BundleMakerData data)
    {
        writer.WriteLine(string.Empty);
        writer.WriteLine("번들 내에 에셋 정보:");
        writer.WriteLine(string.Empty);

        var dataEnumerator = data.BundleList.GetEnumerator();
        while (dataEnumerator.MoveNext())
        {
            if (null == dataEnumerator.Current.Value)
                continue;

            var subEnumerator = dataEnumerator.Current.Value.GetEnumerator();
            while(subEnumerator.MoveNext())
            {
                writer.WriteLine("\t[ {0}.unity3d ]", subEnumerator.Current.Key);
                List<string> assetList = subEnumerator.Current.Value.GetBuildAssets();
                if (null != assetList && 0 < assetList.Count)
                {
                    writer.WriteLine("\t\t- {0}개 파일이 있습니다.", assetList.Count);
                    foreach (var asset in assetList)
                    {
                        writer.WriteLine("\t\t-[Bun]  {0}", asset);
                    }
                }
                writer.WriteLine(string.Empty);
            }
        }
        writer.WriteLine(string.Empty);
    }

    /// <summary>
    /// Goes to pathFilesReport.txt rather than report.txt. Every main key gets a heading, and a
    /// count and file list follow only when its list is non-empty.
    /// </summary>
    private void writeAssetsInPath(TextWriter writer, BundleMakerData data)
    {
        writer.WriteLine(string.Empty);
        writer.WriteLine("빌드 될 에셋 디렉토리 내의 에셋 정보:");
        writer.WriteLine(string.Empty);

        var dataEnumerator = data.DirectoryFileList.GetEnumerator();
        while (dataEnumerator.MoveNext())
        {
            writer.WriteLine("\t[ {0} ]", dataEnumerator.Current.Key);
            if (null != data.DirectoryFileList[dataEnumerator.Current.Key])
            {
                if (0 < data.DirectoryFileList[dataEnumerator.Current.Key].Count)
                {
                    writer.WriteLine("\t\t- {0}개 파일이 있습니다.", data.DirectoryFileList[dataEnumerator.Current.Key].Count);
                    foreach (var elem in data.DirectoryFileList[dataEnumerator.Current.Key])
                    {
                        writer.WriteLine("\t\t-[path] {0}", elem);
                    }
                }
            }
                
           writer.WriteLine(string.Empty);
        }
        writer.WriteLine(string.Empty);
    }
}
