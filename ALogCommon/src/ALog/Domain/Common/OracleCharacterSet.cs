/*
 * Chooses the .NET Encoding used to read Oracle session, audit and XML data. Session and audit
 * data use the encoding mapped from the database character set in a static table. XML data uses
 * UTF-8 for version 12 and later or 11.2 and later, and the character-set encoding otherwise.
 * Failures are logged with a message ID before the exception leaves.
 */
using System.Collections;

namespace ALog.Domain.Common
{
    /// <summary>
    /// 文字範囲に関するvalue object
    /// </summary>
    public class OracleCharacterSet
    {
        /// <summary>
        /// DBバージョン
        /// </summary>
        private string DBVersion;
        /// <summary>
        /// キャラクタセット
        /// </summary>
        private string CharacterSet;
        /// <summary>
        /// ロガー
        /// </summary>
        private IInternalLog Logger;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="dbVersion">DBバージョン</param>
        /// <param name="characterSet">キャラクタセット</param>
        /// <param name="logger">ロガー</param>
        public OracleCharacterSet(string dbVersion, string characterSet, IInternalLog logger)
        {
            this.DBVersion = dbVersion;
            this.CharacterSet = characterSet;
            this.Logger = logger;
        }

        /// <summary>
        /// セッション情報エンコーディング取得
        /// </summary>
        public System.Text.Encoding GetSesEncoding()
        {
            return this.GetEncodingFromTargetDb();
        }

        /// <summary>
        /// 監査情報エンコーディング取得
        /// </summary>
        public System.Text.Encoding GetAudEncoding()
        {
            return this.GetEncodingFromTargetDb();
        }

        /// <summary>
        /// XMLエンコーディング取得
        /// </summary>
        public System.Text.Encoding GetXmlEncoding()
        {
            //<取得対象DB>
            string[] dbVersion = this.DBVersion.Split('.');

            try
            {
                //DB種別判定:12XXはUTF8
                if (dbVersion.Length >= 1
                    && int.Parse(dbVersion[0]) >= 12)
                {
                    return System.Text.Encoding.GetEncoding("utf-8");
                }

                //DB判定:11XXはバージョンの桁数で判定
                if (dbVersion.Length >= 2
                    && int.Parse(dbVersion[0]) >= 11)
                {
                    //11.2以上はUTF-8
                    if (int.Parse(dbVersion[1]) >= 2)
                    {
                        return System.Text.Encoding.GetEncoding("utf-8");
                    }
                }
            }
            catch (System.Exception ex)
            {
                //型変換に失敗
                this.Logger.LogMessage(MessageID.ORA_E_4009, ex, this.DBVersion);
                // A non-numeric version part makes int.Parse throw; the error is logged as
                // ORA_E_4009 and rethrown with its original stack.
                throw;
            }

            //対象外のもの
            //Swicthのdefaultとして動作

            return this.GetEncodingFromTargetDb();
        }

        /// <summary>
        /// キャラクタセットからTextReaderで使用するインターフェースを取得
        /// </summary>
        /// <returns></returns>
        public System.Text.Encoding GetEncodingFromTargetDb()
        {
            System.Text.Encoding result = null;

            if (!string.IsNullOrEmpty(this.CharacterSet))
            {
                // The Hashtable lookup is exact and case-sensitive, so only the spellings defined
                // in OracleCharacterSetSt match.
                result = (System.Text.Encoding)OracleCharacterSetSt.charSetHash[this.CharacterSet];
            }

            // A null, empty or unknown character set is logged as ORA_E_4007 and ends in a plain
            // Exception, so this method never returns a null encoding.
            if (this.CharacterSet == null || result == null)
            {
                this.Logger.LogMessage(MessageID.ORA_E_4007, this.CharacterSet);
                throw new System.Exception();
            }

            return result;
        }

    }

    /// <summary>
    /// 文字範囲に関する定数定義
    /// </summary>
    public static class OracleCharacterSetSt
    {
        /// <summary>
        /// Keys of charSetHash; lookups compare against these exact spellings.
        /// </summary>
        public const string JA16EUC = "JA16EUC";
        public const string JA16EUCTILDE = "JA16EUCTILDE";
        public const string JA16SJIS = "JA16SJIS";
        public const string JA16SJISTILDE = "JA16SJISTILDE";
        public const string AL32UTF8 = "AL32UTF8";
        public const string AL16UTF16 = "AL16UTF16";
        public const string TH8TISASCII = "TH8TISASCII";
        public const string UTF8 = "UTF8";
        public const string WE8ISO8859P1 = "WE8ISO8859P1";
        public const string WE8ISO8859P15 = "WE8ISO8859P15";
        public const string WE8MSWIN1252 = "WE8MSWIN1252";
        public const string ZHS16GBK = "ZHS16GBK";
        public const string ZHT16HKSCS = "ZHT16HKSCS";
        public const string ZHT16MSWIN950 = "ZHT16MSWIN950";

        /// <summary>
        /// OracleキャラクタセットとEncordingを持つハッシュテーブル
        /// </summary>
        public static Hashtable charSetHash = null;

        /// <summary>
        /// Runs once before the first access to the type and fills the table; Hashtable.Add throws
        /// on a duplicate key, so every constant here must be distinct.
        /// </summary>
        static OracleCharacterSetSt()
        {
            OracleCharacterSetSt.charSetHash = new Hashtable();
            // Several character sets share one encoding, such as the EUC and tilde variants.
            OracleCharacterSetSt.charSetHash.Add(JA16EUC, System.Text.Encoding.GetEncoding("euc-jp"));
            OracleCharacterSetSt.charSetHash.Add(JA16EUCTILDE, System.Text.Encoding.GetEncoding("euc-jp"));
            OracleCharacterSetSt.charSetHash.Add(JA16SJIS, System.Text.Encoding.GetEncoding("shift_jis"));
            OracleCharacterSetSt.charSetHash.Add(JA16SJISTILDE, System.Text.Encoding.GetEncoding("shift_jis"));
            OracleCharacterSetSt.charSetHash.Add(AL32UTF8, System.Text.Encoding.GetEncoding("utf-8"));
            OracleCharacterSetSt.charSetHash.Add(AL16UTF16, System.Text.Encoding.GetEncoding("utf-8"));
            OracleCharacterSetSt.charSetHash.Add(TH8TISASCII, System.Text.Encoding.GetEncoding("windows-874"));
            OracleCharacterSetSt.charSetHash.Add(UTF8, System.Text.Encoding.GetEncoding("utf-8"));
            OracleCharacterSetSt.charSetHash.Add(WE8ISO8859P1, System.Text.Encoding.GetEncoding("iso-8859-1"));
            OracleCharacterSetSt.charSetHash.Add(WE8ISO8859P15, System.Text.Encoding.GetEncoding("iso-8859-15"));
            OracleCharacterSetSt.charSetHash.Add(WE8MSWIN1252, System.Text.Encoding.GetEncoding("windows-1252"));
            OracleCharacterSetSt.charSetHash.Add(ZHS16GBK, System.Text.Encoding.GetEncoding("gb2312"));
            OracleCharacterSetSt.charSetHash.Add(ZHT16HKSCS, System.Text.Encoding.GetEncoding("big5"));
            OracleCharacterSetSt.charSetHash.Add(ZHT16MSWIN950, System.Text.Encoding.GetEncoding("big5"));
        }


    }
}
