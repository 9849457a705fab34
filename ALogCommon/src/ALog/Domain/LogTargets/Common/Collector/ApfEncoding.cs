/*
 * Wraps a ZIP encoder so that each archive it produces is re-encrypted into an .apf file, and the
 * result reports those .apf files in place of the archives. Encode asks the wrapped encoder for
 * its output, passes each produced file to Encrypt, and copies over the source-file and
 * target-directory lists unchanged. Only after every file has been encrypted are the collected
 * source files deleted. If Encrypt throws, that cleanup loop is never reached, so the source files
 * stay on disk. SetTaskContext is only forwarded to the wrapped encoder.
 */
using ALog.Domain.Common;
using ALog.Domain.Common.Aplib;
using System;
using System.IO;
using ALog.Domain.Common.Utilities;

namespace ALog.Domain.LogTargets.Common.Collector
{
    /// <summary>
    /// APFエンコーダーです。
    /// </summary>
    public class ApfEncoding : ITargetRawLogEncoder, ITaskContextAcceptable
    {
        private readonly IZipEncoder baseEncoder;
        /// <summary>ディレクトリ取得用</summary>
        private string Temp { get; }
        private string DstFolder { get; }
        protected readonly IInternalLog logger;

        public ApfEncoding(IZipEncoder encoder, string dstFolder, string tempFolder)
        {
            logger = InternalLog.GetLogger();
            Temp = tempFolder;
            DstFolder = dstFolder;
            baseEncoder = encoder;
        }

        /// <summary>
        /// エンコード処理を実行します。
        /// </summary>
        public EncodeResult Encode()
        {
            // The wrapped encoder writes its output under the temporary extension; the returned
            // result still lists those files, and the loop below replaces them with .apf paths.
            EncodeResult zipResult = baseEncoder.Encode(ALog.Domain.Common.Definitions.IO.EncrypteTempExtention, false);
            //これを以下で加工して新しいresultを作る
            EncodeResult result = new EncodeResult()
            {
                EncodeSourceFiles = zipResult.EncodeSourceFiles,
                TargetDirList = zipResult.TargetDirList
            };

            // Each produced file becomes one .apf entry, in the same order as
            // zipResult.EncodedFiles.
            foreach (var encodedFile in zipResult.EncodedFiles)
            {
                //ZIPとまったく同じ形態にするためにTEMPにあるファイルとChildDirectoryをそのままchildパスとなるようにする
                var apfFileInfo = Encrypt(encodedFile.Path);
                result.AddEncodedFile(apfFileInfo);
            }

            //使われたデータ収集ファイルの後始末
            foreach (var srcFileInfo in zipResult.EncodeSourceFiles)
            {
                // The source entries are key/value pairs whose Value holds the path; files that
                // are already missing are skipped quietly and only actual deletions are logged.
                if (FileUtil.DeleteIfExists(srcFileInfo.Value.Path))
                {
                    logger.Info("File was deleted. {0}", srcFileInfo.Value.Path);
                }
            }

            return result;
        }

        SimpleFileInfo Encrypt(string srcFilePath)
        {
            // The destination mirrors the source's immediate parent folder, e.g. a source
            // ...\c1\a.tmp maps to DstFolder\c1\a.apf.
            var srcLastLevelDirName = PathUtil.GetLastLevelDirectory(Path.GetDirectoryName(srcFilePath));
            var dstChild = Path.Combine(DstFolder, srcLastLevelDirName);

            //作成済みなら返す
            var inputFileFullPath = Path.Combine(dstChild, Path.GetFileNameWithoutExtension(srcFilePath) + ".apf");
            // If the .apf already exists, the method returns it without encrypting again and
            // without deleting the source file, so a repeated run does not fail on existing
            // output.
            if (FileUtil.Exists(inputFileFullPath))
            {
                return new SimpleFileInfo { Path = inputFileFullPath };
            }

            // APFツール初期設定
            var protector = new PZ1Protector();
            protector.Temp = Temp;
            // 暗号化
            var apfResult = protector.Protect(srcFilePath, inputFileFullPath);
            // Any level other than success aborts the whole Encode; the protector's level and
            // result code are attached to the exception data for diagnosis.
            if (apfResult.Level != PZLevel.PZ_Level_Success)
            {
                ApplicationException newEx = new ApplicationException("Could not encrypt accesslog file.");
                newEx.AddData("PZ1ResultLevel", apfResult.Level);
                newEx.AddData("PZ1ResultCode", apfResult.ResultCode);
                throw newEx;
            }
            logger.Info("Encrypt File was created. {0}", inputFileFullPath);

            // The intermediate archive is removed only after encryption has succeeded.
            if (FileUtil.DeleteIfExists(srcFilePath))
            {
                logger.Info("File was deleted. {0}", srcFilePath);
            }

            return new SimpleFileInfo
            {
                Path = inputFileFullPath
            };
        }

        /// <summary>このインスタンスのタスクコンテキスト情報を設定する</summary>
        public void SetTaskContext(ALog.Domain.Common.ITaskContext taskContext)
        {
            baseEncoder.SetTaskContext(taskContext);
        }
    }
}
