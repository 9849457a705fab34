/*
 * Unpacks a protected zip archive into a folder and, unless integrity checks are off, proves every
 * entry before accepting it. The decrypted archive comment holds a signed LTSV line naming the
 * newest entry (prev) and the SID of the machine that added it (csid). Each entry's encrypted
 * comment names its own predecessor, so the entries form a chain. ExtractFilesWithVerification
 * walks that chain from the newest entry back to the first, checking each signature and each
 * extracted file's SHA-256. Outcomes come back as PZ1Result codes; ToEntryPack reports parse
 * failures as PZ1Exception, which Deprotect turns into a result.
 */
using Ionic.Zip;
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Text;
using ALog.Domain.Common.Utilities;
using LTSV;
using ALog.Domain.Common.Aplib.Utils;
using ALog.Domain.Common.Aplib.DigitalSignature;

namespace ALog.Domain.Common.Aplib
{
    public class PZ1Deprotector
    {
        /// <summary>
        /// Uses a freshly built ExtraParameters, so the checks that run are whatever that type
        /// defaults to.
        /// </summary>
        public PZ1Deprotector()
        {
            exParam = new ExtraParameters();
        }

        /// <summary>
        /// exParam chooses the checks: overall integrity, entries added by other computers, and the
        /// last-modified warning.
        /// </summary>
        public PZ1Deprotector(ExtraParameters exParam)
        {
            this.exParam = exParam;
        }

        /// <summary>
        /// Preconditions are checked in a fixed order: output folder, input file, zip format, then
        /// the archive comment. Every failure before the chain walk returns its own code before any
        /// file is written.
        /// </summary>
        public PZ1Result Deprotect(string inFilePath, string outDirPath)
        {
            // An existing file at the output path gives 211. Otherwise a missing folder is created
            // before the input is checked, so an early error can still leave a new empty folder.
            string outDirFullPath = Path.GetFullPath(outDirPath);
            if (!Directory.Exists(outDirFullPath))
            {
                if (FileUtil.Exists(outDirFullPath))
                {
                    return new PZ1Result(211); // (E0211 src is not folder)
                }
                Directory.CreateDirectory(outDirFullPath);
            }
            if (!FileUtil.Exists(inFilePath))
            {
                return new PZ1Result(201); // (E0201 src file does not exist)
            }
            if (!ZipFile.IsZipFile(inFilePath))
            {
                return new PZ1Result(202); // (E0202 src is not zip file)
            }

            var readOpt = new ReadOptions
            {
                Encoding = PZ1Common.ZipEncoding
            };
            using (ZipFile zip = ZipFile.Read(inFilePath, readOpt))
            {
                // With verification off, every entry is extracted with its name-derived password,
                // and all comments and signatures are ignored.
                if (!exParam.VerifiesIntegrity)
                {
                    return ExtractFilesWithoutVerification(zip, outDirPath);
                }

                // A missing archive comment gives 235; a comment that doesn't decrypt (a null
                // result) gives 210.
                string zipComment = zip.Comment;
                if (zipComment == null)
                {
                    return new PZ1Result(235);
                }
                string plainText = PZ1Common.Decrypt(zipComment);
                if (plainText == null)
                {
                    return new PZ1Result(210);
                }

                // The decrypted text must split on Environment.NewLine into exactly two parts, the
                // LTSV body and its Base64 signature. Any other count, including one caused by a
                // trailing newline, gives 203.
                string[] splitedText = plainText.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
                if (splitedText.Length != 2)
                {
                    return new PZ1Result(203); // (E0203 invalid format of zip comment)
                }

                string commentBody = splitedText[0];
                string signature = splitedText[1];
                // Keys are checked in this order, each with its own code: type present (204) and
                // equal to "1" (205), then csid (214), then prev (206).
                Dictionary<string, string> ltsvDict = Ltsv.ParseLine(commentBody);
                if (!ltsvDict.ContainsKey("type"))
                {
                    return new PZ1Result(204); // (E0204 there is no type value on zip comment of PZ1)
                }
                if (ltsvDict["type"] != "1")
                {
                    return new PZ1Result(205); // (E0205 type value on zip comment of PZ1 is wrong)
                }
                if (!ltsvDict.ContainsKey("csid"))
                {
                    return new PZ1Result(214); // (E0214 there is no csid value on zip comment of PZ1)
                }
                string lastAddedComputerSid = ltsvDict["csid"];
                // Read here but compared only after extraction, for the last-modified warning.
                string thisComputerSid = Utils.Utilities.GetMachineSid();
                if (!ltsvDict.ContainsKey("prev"))
                {
                    return new PZ1Result(206); // (E0206 there is no prev value on zip comment of PZ1)
                }
                // prev names the newest entry, where the chain walk starts.
                string beginningTarget = ltsvDict["prev"];
                // 認証信号の中で作られるzipファイルの起点となったファイルの名前ではない場合
                if (!zip.ContainsEntry(beginningTarget))
                {
                    return new PZ1Result(207); // (E0207 zip has no entry of beginning target)
                }

                // The signature is checked only after the key checks, so a tampered comment that
                // also lacks a key reports the key error, not 208.
                var verifier = new RSA_PKCS_1_1_5_Signature();
                if (!verifier.VerifySignature(commentBody, signature, PZ1Common.VerificationKey))
                {
                    return new PZ1Result(208); // (E0208 verification of zip comment of PZ1 was failed)
                }
                Dictionary<string, EntryPack> entryPackDict;
                try
                {
                    // Builds one EntryPack per entry, keyed by file name. A PZ1Exception from any
                    // entry (251 to 254) aborts before anything is extracted. Duplicate names
                    // would make ToDictionary throw an ArgumentException, which this catch does
                    // not handle.
                    entryPackDict = zip.Entries.Select(entry => ToEntryPack(entry)).ToDictionary(pack => pack.FileName);
                }
                catch (PZ1Exception e)
                {
                    return new PZ1Result(e.ErrorCode);
                }
                // Walks the chain from prev, extracting and verifying each entry in turn.
                var result = ExtractFilesWithVerification(entryPackDict, outDirPath, beginningTarget, lastAddedComputerSid);
                // PZ1を解凍した結果、別の端末による pz1 が含まれていた場合、警告を報告する	
                bool extractionSucceeded = result.ResultCode == new PZ1Result().ResultCode || result.ResultCode == 216;
                // SetResultCode changes the code on the same instance, so SuccessFilePaths from
                // the walk are kept.
                if (extractionSucceeded && exParam.VerifiesLastModifiedInThisComputer && lastAddedComputerSid != thisComputerSid)
                {
                    // この警告を受け取った処理は、ファイルが展開されている場合は、常に展開された各ファイルの最終更新日時をこのPCに有ったものに変更する必要がある
                    return result.SetResultCode(215); // (W0215 Modified in other computer)
                }
                return result;
            }
        }

        /// <summary>
        /// Extracts each entry with the password OneWayConvert derives from its name, overwriting
        /// existing files. A wrong password sets 250 and the loop continues, so later entries still
        /// extract and the code only says that some entry failed. Only paths that exist after
        /// extraction are listed.
        /// </summary>
        private PZ1Result ExtractFilesWithoutVerification(ZipFile zip, string outDirPath)
        {
            PZ1Result result = new PZ1Result();
            foreach (var zipEntry in zip.Entries)
            {
                string password = PZ1Common.OneWayConvert(zipEntry.FileName);
                try
                {
                    zipEntry.ExtractWithPassword(outDirPath, ExtractExistingFileAction.OverwriteSilently, password);
                    string file = Path.Combine(outDirPath, zipEntry.FileName);
                    if (FileUtil.Exists(file))
                    {
                        result.SuccessFilePaths.Add(file);
                    }
                }
                catch (BadPasswordException)
                {
                    // Azure Stackの監査ファイルにかぎって空のファイルがある？
                    result.ResultCode = 250;
                }
            }
            return result;
        }

        // PZ1ファイルの解凍、整合性検査。ResultCodeには処理結果の詳細コード、SuccessFilePoathsは解凍に成功したファイルのリスト
        private PZ1Result ExtractFilesWithVerification(Dictionary<string, EntryPack> entryPackDict, string outDirPath, string beginningTarget, string lastAddedComputerSid)
        {
            // done becomes true only after every entry has passed. Any earlier return, or an
            // exception, makes the finally block delete every file registered with cleaner.
            bool done = false;
            FileCleaner cleaner = new FileCleaner();
            try
            {
                // Must equal the number of entries at the end, so an entry that the prev chain
                // never reaches fails the whole archive with 209.
                int verifiedCount = 0;
                string targetFileName = beginningTarget;
                var verifier = new RSA_PKCS_1_1_5_Signature();
                // Recorded rather than failing at once, so the walk still verifies everything and
                // then reports the 216 warning.
                bool otherComputerSeen = false;
                PZ1Result result = new PZ1Result();
                // Each pass verifies one entry and then moves to its prev. The walk stops at the
                // entry whose prev is its own name, which is the first file added. Example: with
                // a, b, c added in that order and the archive's prev set to c, the walk goes c, b,
                // a and stops at a with verifiedCount 3.
                while (true)
                {
                    if (!entryPackDict.ContainsKey(targetFileName))
                    {
                        return result.SetResultCode(222); // (E0222 zip has no entry of target)
                    }
                    EntryPack entryPack = entryPackDict[targetFileName];
                    // Only when this option is on must each entry have a csid (232), compared with
                    // the archive's csid.
                    if (exParam.VerifiesAnotherComputerFilesContained)
                    {
                        string bodyComputerSid = entryPack.GetBodyValue("csid");
                        if (bodyComputerSid == null)
                        {
                            return result.SetResultCode(232); // (E0232 zip has no 'csid' value on comment of file)
                        }
                        if (bodyComputerSid != lastAddedComputerSid)
                        {
                            otherComputerSeen = true;
                        }
                    }
                    // prevファイルのコメントを取得
                    string prevFileComment = "";
                    // The first file's signature covers only its own body. Each later file's
                    // signature covers its predecessor's stored comment followed by its own body,
                    // so altering any earlier entry's comment breaks verification of the entry
                    // after it.
                    if (entryPack.FileName != entryPack.PrevFileName)
                    {
                        // A prev name with no matching entry gives 230.
                        if (!entryPackDict.ContainsKey(entryPack.PrevFileName))
                        {
                            return result.SetResultCode(230); // (E0230 zip has no entry of prev)
                        }
                        EntryPack prevEntryPack = entryPackDict[entryPack.PrevFileName];
                        // The comment text exactly as stored in the archive, not the decrypted
                        // form.
                        prevFileComment = prevEntryPack.Comment;
                    }
                    // 署名対象のデータを生成
                    string s = prevFileComment + entryPack.CommentBody;
                    // コメントに対する署名、の検証
                    if (!verifier.VerifySignature(s, entryPack.CommentSignature, PZ1Common.VerificationKey))
                    {
                        // ファイルのコメント内容に improper values があったということである
                        return result.SetResultCode(219); // (E0219 verification of zip comment of file was failed)
                    }

                    // ファイルを削除する必要が生じた場合の削除候補としてのファイルを cleaner に登録することにした
                    cleaner.AddFile(Path.Combine(outDirPath, entryPack.Entry.FileName));
                    // The path was registered with cleaner before extraction, so a file written
                    // and then rejected by the hash check below is removed too.
                    try
                    {
                        // A BadPasswordException means the entry was not encrypted with the
                        // password derived from its name; that gives 217.
                        entryPack.Entry.ExtractWithPassword(outDirPath, ExtractExistingFileAction.OverwriteSilently, entryPack.Password);
                        string decompressedFile = Path.Combine(outDirPath, entryPack.Entry.FileName);
                        if (FileUtil.Exists(decompressedFile))
                        {
                            result.SuccessFilePaths.Add(decompressedFile);
                        }
                    }
                    catch (BadPasswordException)
                    {
                        // ファイルのコメント内容に improper values があったということである
                        return result.SetResultCode(217); // (E0217 zip has file with unexpected password)
                    }

                    // 展開されたファイルのハッシュ値を求め、署名のハッシュ値と比較
                    // ファイルのコメントからハッシュ値を取り出す
                    string fileHash1 = entryPack.GetBodyValue("hash");
                    // A comment without a hash value gives 231.
                    if (fileHash1 == null)
                    {
                        return result.SetResultCode(231); // (E0231 zip has no 'hash' value on comment of file)
                    }
                    // 展開されたファイルのハッシュ値を求める
                    string f = Path.Combine(outDirPath, entryPack.FileName);
                    // Hashes the file as written to disk, in the same Base64 SHA-256 form the
                    // protector stored, so the two strings compare directly.
                    string fileHash2 = Utils.Utilities.GetFileHash(f);
                    // 比較
                    if (fileHash1 != fileHash2)
                    {
                        // ファイルのコメント内容に improper values があったということである
                        return result.SetResultCode(218); // (E0218 hash of file after ungluing was different from expected)
                    }
                    // ここまで来たら、1つファイルが検証できたということ
                    ++verifiedCount;

                    // 解凍したファイルがチェーンの起点として使ったファイルだったら終わる
                    if (entryPack.FileName == entryPack.PrevFileName)
                    {
                        // チェーンを辿ることを辞める
                        break;
                    }
                    // Every prev reached here was already found in the dictionary at the 230
                    // check.
                    targetFileName = entryPack.PrevFileName;
                }

                // 検証が通ったファイルの数と、zipに含まれているファイルの数が異なっていたら、検証が通っていない疑わしいファイルが含まれているということ
                if (verifiedCount != entryPackDict.Count)
                {
                    // 本当は展開しないで終わりたいが、もう無理
                    return result.SetResultCode(209); // (E0209 no files should be proved. suspicious files are contained in zip)
                }

                // Set before the 216 return, so the warning case keeps the extracted files.
                done = true;
                if (otherComputerSeen)
                {
                    return result.SetResultCode(216); // (W0216 files added by other computer are contained)
                }
                return result;
            }
            finally
            {
                // Runs on every error return and on any exception after extraction began.
                if (!done)
                {
                    // 解凍に失敗したので、展開に成功したファイルを削除する
                    cleaner.Clean();
                }
            }
        }

        /// <summary>
        /// Derives the password from the entry name, decrypts the entry comment with it, and splits
        /// the text into body and signature. A missing comment gives 251, a decrypt failure 252, a
        /// split that isn't two parts 253, and no prev 254. All are thrown as PZ1Exception for
        /// Deprotect to catch.
        /// </summary>
        private EntryPack ToEntryPack(ZipEntry entry)
        {
            var entryPack = new EntryPack();
            entryPack.Entry = entry;
            entryPack.FileName = entry.FileName;
            entryPack.Password = PZ1Common.OneWayConvert(entryPack.FileName);
            entryPack.Comment = entry.Comment;
            if (entryPack.Comment == null)
            {
                throw new PZ1Exception(251);
            }

            string json = PZ1Common.Decrypt(entryPack.Comment, entryPack.Password);
            if (json == null)
            {
                throw new PZ1Exception(252);
            }

            string[] splitedText = json.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
            if (splitedText.Length != 2)
            {
                throw new PZ1Exception(253);
            }
            entryPack.CommentBody = splitedText[0];
            entryPack.CommentSignature = splitedText[1];
            entryPack.PrevFileName = entryPack.GetBodyValue("prev");
            if (entryPack.PrevFileName == null)
            {
                throw new PZ1Exception(254);
            }

            return entryPack;
        }

        /// <summary>
        /// Set only by the constructors; read throughout to decide which checks run.
        /// </summary>
        private ExtraParameters exParam = null;
    }
}
