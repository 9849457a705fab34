namespace ALog.Domain.LogTargets.Oracle.Collector.Common
{
    public static class OraGetConst
    {
        //!< ORACLE Number型の最大数からdobule変換した値の文字列化でVCの標準の文字列化より長いため
        public const int ORANUMBER_LEN = 40; //!< ORACLE Number型の文字列化用

        // by MYSQL
        public const int INSTANCE_MAX = 100; //!< Instance情報最大バッファ数

        // $life id [calc] record_filename,sizeの最大値
        public const long BUFF_SIZE_8KB = 8192; //!< Bufferサイズ8KB
        public const long BUFF_SIZE_1MB = 1048576; //!< Bufferサイズ1MB
        public const long BUFF_SIZE_250MB = 262144000; //!< Bufferサイズ250MB        

        //File拡張子マクロ定義
        public const string EXT_RN_FILE = ".rn"; //!< ファイル拡張子-回収中
        public const string EXT_CP_FILE = ".cp"; //!< ファイル拡張子-回収完了

        //Trace#xml.rn
        public const string EXT_TRACE_FILE_XML = ".xml"; //!< TRACE_FILE拡張子
        public const string EXT_TRACE_FILE_XML_RN = ".xml.rn"; //!< TRACE_FILE拡張子-回収中
        public const string EXT_TRACE_FILE_XML_CP = ".xml.cp"; //!< TRACE_FILE拡張子-回収完了
        public const string EXT_TRACE_FILE_OS = ".aud"; //!<  3rd系拡張子
        public const string EXT_LOGOFF_FILE = ".lol"; //!< LOGOFF_FILE拡張子
        public const string EXT_LOGOFF_FILE_RN = ".lol.rn"; //!< LOGOFF_FILE拡張子-回収中
        public const string EXT_DAY_SES_FILE = ".ses"; //!< SESSION_FILE拡張子
        public const string EXT_DAY_SES_FILE_RN = ".ses.rn"; //!< SESSION_FILE拡張子-回収中
        public const string EXT_TEXT_FILE = ".txt"; //!< TEXT_FILE拡張子

        public const string HEAD_LOGOFF_FILE = "logoff"; //!< LOGOFF_FILEヘッダ
        public const string HEAD_RECOVERY_FILE = "R_"; //!< 復旧時コピーファイル名ヘッド

        public const string EXT_SEEK_FILE = "oraget.sk"; //!< SEEK_FILE拡張子
        public const string EXT_SEEK_FILE_RN = "oraget.sk.rn"; //!< SEEK_FILE拡張子-回収中

        public const string EXT_SEEK_FILE_WK = "oraget.sk.wk"; //!< SEEK_FILE拡張子-作業用
        public const string EXT_DEL_NG_FILE = "oraget.dlg"; //!< DEL_NG_FILE拡張子
        public const string EXT_DEL_NG_FILE_WK = "oraget.dlg.wk"; //!< DEL_NG_FILE拡張子-作業用
        public const string EXT_DELETE_TARGET_FILE = "oraget.dtf";  //!< 削除対象ファイルリスト出力ファイル
        public const string EXT_SES_FILE = ".ses"; //!< SESSIONファイル拡張子
        public const string EXT_SES_FILE_WK = ".ses.wk"; //!< SESSIONファイル拡張子-作業用
        public const string EXT_CUT_TRACEFILE = ".cut"; //!< 分割トレースファイル拡張子
        public const string EXT_CUT_TRACEFILE_WK = ".cut.wk"; //!< 分割トレースファイル拡張子-作業用
        public const string EXT_OUT_TRACEFILE = ".out"; //!< 流し込みトレースファイル拡張子
        public const string EXT_OUT_TRACEFILE_WK = ".out.wk"; //!< 流し込みトレースファイル拡張子-作業用
        public const string EXT_AUT_TRACEFILE = ".aut"; //!< 監査トレースファイル拡張子
        public const string EXT_AUT_TRACEFILE_WK = ".aut.wk"; //!<監査トレースファイル拡張子-作業用
        public const string SERIAL_NO_OUT_WK = ".000";  //!<流し込み時の-作業用-ファイル名用serial_no

        //トレースファイル名にする場合のフォーマット定義
        public const int SERIAL_NO_LENGTH = 3; //!< シリアル番号長
        public const string TRCFILE_FMT_DATE = "yyyyMMdd-HHmmssfff"; //!< トレースファイル名用日付フォーマット機関-秒-ミリ秒
        public const string TRCFILE_FMT_MIDDLE = "-00000000-"; //!< ファイル名用フォーマット
        public const char TRCFILE_FMT_SEPARATOR = '='; //!< ファイル名用フォーマット
        // AlogConfigPathの[Basepath]を取得したり、[AlogFileName]作成する時に必要
        public const string SYSTEM_FILE_NAME = "oracle_system.xml"; //!< システム設定ファイル名

        #region ALog管理ログ出力後リターンコード定義
        public const uint LM_ERROR_3001 = 1023001;                 //S_3001 The XMLFile is incorrect. msgid=%s File=%s    
        public const uint LM_ERROR_3002 = 1023002;                 //S_3002 Decoding error. msgid=%s File=%s Code=%s       
        public const uint LM_ERROR_3003 = 1023003;                 //S_3003 Invalid parameter. Param=%s                    
        public const uint LM_ERROR_3004 = 1023004;                 //S_3004 Directory does not exist. msgid=%s Dir=%s      
        public const uint LM_ERROR_3005 = 1023005;                 //S_3005 DB connection failed. msgid=%s User=%s DB=%s   
        public const uint LM_ERROR_3006 = 1023006;                 //S_3006 Memory allocation failed.                      
        public const uint LM_ERROR_3007 = 1023007;                 //S_3007 File Copy failure. errno=%d SrcFile=%s DstFile=%s
        public const uint LM_ERROR_3009 = 1023009;                 //S_3009 Directory can not be created. errno=%d msgid=%s Dir=%s
        public const uint LM_ERROR_3010 = 1023010;                 //S_3010 File can not be created. errno=%d msgid=%s File=%s
        public const uint LM_ERROR_3011 = 1023011;                 //S_3011 SQL executing failed.                          
        public const uint LM_ERROR_3012 = 1023012;                 //S_3012 File or Directory can not be removed. errno=%d msgid=%s Dir=%s File=%s
        public const uint LM_ERROR_3013 = 1023013;                 //S_3013 A file can not be renamed. errno=%d msgid=%s BeforeFile=%s AfterFile=%s
        public const uint LM_ERROR_3014 = 1023014;                 //S_3014 Directory can not be read. errno=%d msgid=%s Dir=%s
        public const uint LM_ERROR_3015 = 1023015;                 //S_3015 File can not be read. errno=%d msgid=%s File=%s
        public const uint LM_ERROR_3016 = 1023016;                 //S_3016 File can not be input. errno=%d msgid=%s File=%s
        public const uint LM_ERROR_3017 = 1023017;                 //S_3017 Max Overbyte cut Check Illeagal. deletelist=%s
        public const uint LM_ERROR_3018 = 1023018;                 //S_3018 System error. %s                               
        public const uint LM_ERROR_3019 = 1023019;                 //S_3019 Configuration file can not be read. errno=%d msgid=%s File=%s
        public const uint LM_ERROR_3020 = 1023020;                 //S_3020 FTP command failed. errno=%d msgid=%s msg=%s
        public const uint LM_USAGE_3001 = 6023001;                 //S_3001 Invalid Input Parameters.
        public const uint LM_ERROR_5001 = 1025100;                 // Det #5001 S_5001 The used bytes is more than it yellow border. (dbg=%s,dbsn=%s,mtbyte=%d,usbyte=%d) 
        public const uint LM_ERROR_5002 = 1025200;                 // Det #5002 S_5002 The used bytes is more than it red border. (dbg=%s,dbsn=%s,mtbyte=%d,usbyte=%d) 
        public const uint LM_USAGE_5001 = 6025001;                 // Det #5001 S_5001 Enforce the execute.
        #endregion
    }
}
