/*
 * Adds a file to a protected zip archive, creating the archive if needed. Each entry is encrypted
 * with a password derived from its own name and gets a comment holding the file's SHA-256, the
 * machine name and SID, and prev: the entry added before it, or its own name for the first. The
 * archive comment records the newest entry as prev. These links form the chain PZ1Deprotector
 * walks backwards to verify the archive. Outcomes are PZ1Result codes in the 100 range.
 */
using Ionic.Zip;
using ALog.Domain.Common.Utilities;
using System;
using System.Linq;
using System.IO;
using System.Text;
using ALog.Domain.Common.Aplib.DigitalSignature;

namespace ALog.Domain.Common.Aplib
{
    class PZ1Protector
    {
		/// <summary>
		/// Used as the zip library's temporary folder when non-empty, and only when a new archive
		/// is created.
		/// </summary>
		internal string Temp { get; set; } = null;

		/// <summary>
		/// The existence of the output file decides the path: append to it if present, otherwise
		/// create its folder and a new archive. A missing input gives 101.
		/// </summary>
		internal PZ1Result Protect(string inFilePath, string outFilePath)
        {
            if (!FileUtil.Exists(inFilePath))
            {
                return new PZ1Result(101); // (E0101 src file does not exist)
            }

			if(FileUtil.Exists(outFilePath))
			{
				return AppendToProtectedFile(inFilePath, outFilePath);
			}
			else
			{
                // this step is needed by .Net FW4.5.2?
                CreateOutDir(outFilePath);
                return CreateNewProtectedFile(inFilePath, outFilePath);
            }
		}

        /// <summary>
        /// Resolving to a full path first means a bare file name yields the current folder, not an
        /// empty directory name.
        /// </summary>
        private void CreateOutDir(string outFilePath)
        {
			string outFileFullPath = Path.GetFullPath(outFilePath);
            string outDir = Path.GetDirectoryName(outFileFullPath);
            DirectoryUtil.CreateIfNotExists(outDir);
        }

        /// <summary>
        /// Builds a one-entry archive. A null SID gives 104 before anything is written.
        /// </summary>
        private PZ1Result CreateNewProtectedFile(string inFilePath, string outFilePath)
        {
            using (ZipFile zip = new ZipFile(PZ1Common.ZipEncoding))
            {
                string fileName = Path.GetFileName(inFilePath);
                string fileHash = Utils.Utilities.GetFileHash(inFilePath);
                string thisComputerSid = Utils.Utilities.GetMachineSid();
                if (thisComputerSid == null)
                {
                    return new PZ1Result(104);
                }
                // Derived from the file name alone, so the deprotector can recompute it from the
                // entry name.
                string password = PZ1Common.OneWayConvert(fileName);
                var commentBuilder = new CommnetBuilder();
                // The first entry's prev is its own name; that self-reference is what ends the
                // deprotector's chain walk.
                string commentSource = commentBuilder
                    .AddKeyValue("hash", fileHash)
                    .AddKeyValue("cname", Environment.MachineName)
                    .AddKeyValue("csid", thisComputerSid)
                    .AddKeyValue("prev", fileName)
                    .SetEncryptionPassword(password)
                    .Build();

				if(!string.IsNullOrEmpty(Temp))
				{
					zip.TempFileFolder = Temp;
				}

				// 第2引数の entryForAddingFile_30DirectoryPath は zip に格納するファイルの zip 上でのパス
				// すなわち、ルートディレクトリを意味する ""でないといけない
				ZipEntry fileEntry = zip.AddFile(inFilePath, "");
                fileEntry.Comment = commentSource;
                // Encryption and password are set on the entry after it is added; they apply when
                // the archive is saved.
                fileEntry.Encryption = PZ1Common.ZipEncAlgorithm;
                fileEntry.Password = password;

                var c0 = new CommnetBuilder();
                // The archive comment points at this single entry, which is both the newest and
                // the first.
                string zip0Comment = c0.AddKeyValue("type", "1")
                    .AddKeyValue("cname", Environment.MachineName)
                    .AddKeyValue("csid", thisComputerSid)
                    .AddKeyValue("prev", fileName) // fileEntry の名前
                    .SetEncryptionPassword(PZ1Common.DefaultPassword)
                    .Build();
                zip.Comment = zip0Comment;
                // Switches to Zip64 only when the archive's size or entry count requires it.
                zip.UseZip64WhenSaving = Zip64Option.AsNecessary;
                zip.Save(outFilePath);
                return new PZ1Result();
            }
        }

        /// <summary>
        /// Checks the existing archive as the deprotector does (102, 112, 110, 103, 111, 105, 106,
        /// 107, 108). It then adds the file as a new entry chained to the current newest entry and
        /// saves the archive in place.
        /// </summary>
        private PZ1Result AppendToProtectedFile(string inFilePath, string outFilePath)
		{
			// 既存 PZ1 に追加され、これから保存される前の zip
			string shadowInFilePath = null;
			try
			{
				if (ZipFile.IsZipFile(outFilePath) == false)
				{
					return new PZ1Result(102); // (E0102 dest is not zip file)
				}

				var readOpt = new ReadOptions { Encoding = PZ1Common.ZipEncoding };
                using (var inZip = ZipFile.Read(outFilePath, readOpt))
                {
                    string zipComment = inZip.Comment;   // (base64)
                    if (zipComment == null)
                    {
                        return new PZ1Result(112);
                    }
                    string plainText = PZ1Common.Decrypt(zipComment);
                    if (plainText == null)
                    {
                        return new PZ1Result(110);
                    }

                    string[] splitedText = plainText.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
                    if (splitedText.Length != 2)
                    {
                        return new PZ1Result(103); // (E0103 invalid format of zip comment)
                    }

                    string commentBody = splitedText[0];
                    string signature = splitedText[1];
                    var ltsvDict = LTSV.Ltsv.ParseLine(commentBody);
                    if (!ltsvDict.ContainsKey("type"))
                    {
                        return new PZ1Result(111); // (E0111 there is no type value on zip comment of PZ1)
                    }
                    if (ltsvDict["type"] != "1")
                    {
                        return new PZ1Result(105); // (E0105 type value on zip comment of PZ1 is wrong)
                    }
                    if (!ltsvDict.ContainsKey("prev"))
                    {
                        return new PZ1Result(106); // (E0106 there is no prev value on zip comment of PZ1)
                    }
                    // The current newest entry; the new entry points back to it and becomes the
                    // newest.
                    string prevFileName = ltsvDict["prev"];
                    if (!inZip.ContainsEntry(prevFileName))
                    {
                        return new PZ1Result(107); // (E0107 zip has no entry of prev)
                    }
                    ZipEntry prevZipEntry = inZip[prevFileName];

                    var verifier = new RSA_PKCS_1_1_5_Signature();
                    // As in the deprotector, the signature is checked only after the key checks
                    // pass.
                    if (!verifier.VerifySignature(commentBody, signature, PZ1Common.VerificationKey))
                    {
                        return new PZ1Result(108); // (E0108 verification of zip comment of PZ1 was failed)
                    }

                    // プロテクト対象ファイルのハッシュ値を求める
                    string inFileHash = Utils.Utilities.GetFileHash(inFilePath);
                    // このコンピュータの SID を出力するための文字列を得ておく
                    string thisComputerSid = Utils.Utilities.GetMachineSid();
                    // A null SID gives 109 before the archive is changed.
                    if (thisComputerSid == null)
                    {
                        return new PZ1Result(109);
                    }

                    // すでに保護バッグに含まれているファイル名と同じファイルを含ませようとしていないか
                    // (PZ1はファイル名ではなくてコメント内容をハッシュ値を使う運用なので、同じファイル名でも問題は無いが、混乱を招くのでやめた)
                    if (inZip.Entries.FirstOrDefault(item => item.FileName == Path.GetFileName(inFilePath)) != null)
                    {
                        // 上書き前提なので、このメソッドの呼び出し元で元のファイルを削除してから呼んでくれないと、ここは実行されない
                        inFilePath = shadowInFilePath = CopyFileWithUniqueName(inZip, inFilePath);
                    }

                    // fileEntry に含める コメントを作る
                    string fileName = Path.GetFileName(inFilePath);
                    // fileName reflects any renamed copy, so the password, entry name and archive
                    // prev all use the new name. Example: adding report.log when report.log is
                    // already stored copies it to report_001.log beside the source and stores that
                    // copy.
                    string passwordForBodyCommentSignature = PZ1Common.OneWayConvert(fileName);
                    var commentBuilder = new CommnetBuilder();
                    // The previous entry's stored comment is passed as the prefix because the
                    // deprotector verifies this entry's signature over that comment followed by
                    // this body.
                    string resultComment = commentBuilder
                        .AddKeyValue("hash", inFileHash)
                        .AddKeyValue("cname", Environment.MachineName)
                        .AddKeyValue("csid", thisComputerSid)
                        .AddKeyValue("prev", prevFileName)
                        .SetEncryptionPassword(passwordForBodyCommentSignature)
                        .SetMessagePrefix(prevZipEntry.Comment)
                        .Build();

                    // プロテクト対象ファイルを圧縮し、プロテクト済みファイルに追加
                    // 第2引数の entryForAddingFile_30DirectoryPath は zip に格納するファイルの zip 上でのパス
                    // すなわち、ルートディレクトリを意味する ""でないといけない
                    ZipEntry fileEntry = inZip.AddFile(inFilePath, "");
                    fileEntry.Comment = resultComment;
                    fileEntry.Encryption = PZ1Common.ZipEncAlgorithm;
                    fileEntry.Password = passwordForBodyCommentSignature;

                    // コメント文を構築
                    var c0 = new CommnetBuilder();
                    // Moves the archive's prev to the entry just added, so the next walk starts
                    // there.
                    string zip0Comment = c0.AddKeyValue("type", "1")
                        .AddKeyValue("cname", Environment.MachineName)
                        .AddKeyValue("csid", thisComputerSid)
                        .AddKeyValue("prev", fileName) // 追加した fileEntry の名前
                        .SetEncryptionPassword(PZ1Common.DefaultPassword)
                        .Build();
                    inZip.Comment = zip0Comment;
                    inZip.UseZip64WhenSaving = Zip64Option.AsNecessary;
                    inZip.ParallelDeflateThreshold = -1; // Disable ParallelDeflate, because its implementation is not stable
					// Save with no path rewrites the file the archive was read from, which is why
					// the read stays open until this point.
					inZip.Save();
					return new PZ1Result();
                }
            }
			finally
			{
				// プロテクト中に生成されたファイル（バッグに加えられるファイルはバッグの中で圧縮され、その圧縮ファイルをバッグが使う（たしかそう））を消す
				if (shadowInFilePath != null)
				{
					// Runs on every exit, so the renamed copy never outlives this call.
					FileUtil.DeleteIfExists(shadowInFilePath);
                }
			}
		}

        // 生成されたファイルのパスを返す。生成したファイルの削除は呼び出し側の責任
        private string CopyFileWithUniqueName(ZipFile zip, string inFilePath)
        {
            // Tries the suffixes _001, _002 and so on until a name is free both in the archive and
            // beside the source, then copies the file there. Example: for C:\logs\a.txt with
            // a_001.txt already stored, the copy is C:\logs\a_002.txt. Past 999 the suffix grows
            // to four digits.
            int Disambiguator = 0;
            for (; ; )
            {
                ++Disambiguator;
                // inFilePath で特定されたファイルを、zipに含まれているファイルの名前とのconflictにならないよう新しい名前でコピー
                string fileName = Path.GetFileNameWithoutExtension(inFilePath) + '_' + Disambiguator.ToString("d3") + Path.GetExtension(inFilePath);
                string inFileFullPath = Path.GetFullPath(inFilePath);
                string shadowInFilePath = Path.Combine(Path.GetDirectoryName(inFileFullPath), fileName);
                if (!zip.ContainsEntry(fileName) && !FileUtil.Exists(shadowInFilePath))
                {
                    // この名前なら zip に新規追加オブジェクトを加えることができる
                    FileUtil.Copy(inFilePath, shadowInFilePath, false, 1, 3);
                    return shadowInFilePath;
                }
            }
        }
    }
}
