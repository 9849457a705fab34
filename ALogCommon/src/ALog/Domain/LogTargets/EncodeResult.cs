/*
 * Records the bookkeeping of one encoding pass: the directories written to, the source files keyed
 * by path, and the files produced, with byte totals for sources and outputs. Source entries sit in
 * a dictionary that compares paths case-insensitively, so adding C:\a.log and then c:\A.LOG keeps
 * one entry, and the later size replaces the earlier one instead of being counted twice. Target
 * directories and encoded files are plain lists that keep duplicates.
 */
using ALog.Domain.Common;
using ALog.Domain.Common.Win32;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using ALog.Domain.Common.Resources;

namespace ALog.Domain.LogTargets
{
    /// <summary>
    /// パーサーの処理結果を表します。
    /// </summary>
    public class EncodeResult
    {
        /// <summary>
        /// EncodeResultクラスの新しいインスタンスを初期化します。
        /// </summary>        
        public EncodeResult()
        {
            TargetDirList = new List<string>();
            EncodeSourceFiles = new Dictionary<string, SimpleFileInfo>(StringComparer.OrdinalIgnoreCase);
            EncodedFiles = new List<SimpleFileInfo>();
        }

        /// <summary>
        /// 暗号化で作成したファイルのリストを取得または設定します。
        /// </summary>
        public List<string> TargetDirList { get; set; }

        /// <summary>
        /// 暗号化対象のファイルのリストを取得または設定します。
        /// <para>Dictionary[Key]=FilePath,value=FileSize(Bytes)</para>
        /// </summary>
        public Dictionary<string, SimpleFileInfo> EncodeSourceFiles { get; set; }

        /// <summary>
        /// 暗号化されたファイルを取得
        /// </summary>
        public List<SimpleFileInfo> EncodedFiles { get; private set; }

        /// <summary>
        /// 保存場所情報を追加
        /// </summary>
        /// <param name="targetDir"></param>
        public void AddTargetDir(string targetDir)
        {
            TargetDirList.Add(targetDir);
        }
        /// <summary>
        /// 暗号化されたファイル情報を追加
        /// </summary>
        /// <param name="encodedFile"></param>
        public void AddEncodedFile(SimpleFileInfo encodedFile)
        {
            EncodedFiles.Add(encodedFile);
        }

        /// <summary>
        /// 暗号化対象となるファイルを追加
        /// </summary>
        /// <param name="filePath"></param>
        public void AddEncodeSourceFile(string filePath)
        {
            // The length is read from disk when this runs. If the path is invalid or the file is
            // missing or unreadable, the exception is swallowed and nothing is recorded, so that
            // file adds nothing to EncodeSourceFilesSize.
            try
            {
                var fileInfo = new FileInfo(filePath);
                EncodeSourceFiles[filePath] = new SimpleFileInfo{Path = filePath,Size = fileInfo.Length};
            }
            catch(Exception)
            {
            }
        }

        public void AddEncodeSourceFile(SimpleFileInfo sourceFile)
        {
            // The caller's object is stored as given under its Path, replacing any entry with the
            // same path in any letter case; a null Path makes the dictionary throw.
            EncodeSourceFiles[sourceFile.Path] = sourceFile;
        }

        /// <summary>
        /// Both totals are recomputed on every read; for example, sources of 100 and 250 bytes give
        /// 350.
        /// </summary>
        public long EncodeSourceFilesSize => EncodeSourceFiles.Sum(f => f.Value.Size);
        public long EncodedFilesSize => EncodedFiles.Sum(f => f.Size);

    }
    public class SimpleFileInfo
    {
        public string Path { get; set; }
        public long Size { get; set; }
    }
}
