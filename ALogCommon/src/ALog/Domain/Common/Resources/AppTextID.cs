/*
 * Defines AppTextID, the int keys of the message and label texts, and IAppText, the text
 * formatting surface. Every member has an explicit value, grouped by area into numbered blocks
 * with gaps, so moving or inserting a member changes no other value. MsgLevel takes its texts from
 * the log-level block at 2200 and the result-level block at 2210. The other blocks serve mail,
 * reports, task status, setup screens and templates. The using directive is there for
 * IFormatProvider in IAppText.
 */
using System;

namespace ALog.Domain.Common.Resources
{
	/// <summary>
	/// メッセージテキストのIDを定義する列挙型です。
	/// </summary>
	public enum AppTextID
	{
		/// <summary>
		/// Zero is the default for an enum, so an AppTextID field, array element or out value that
		/// was never set holds Undefined.
		/// </summary>
		Undefined                                               = 0, // 未定義

		/// <summary>
		/// ALogField1 to ALogField6 take 1 to 6, so the field number equals the value, and
		/// ALogField1 + 2 is ALogField3. ALogField0 is not in this run but at 3015, so (AppTextID)0
		/// is Undefined, not ALogField0.
		/// </summary>
		ALogField1                                              = 1, // "フィールド1"
		ALogField2                                              = 2, // "フィールド2"
		ALogField3                                              = 3, // "フィールド3"
		ALogField4                                              = 4, // "フィールド4"
		ALogField5                                              = 5, // "フィールド5"
		ALogField6                                              = 6, // "フィールド6"

		/// <summary>
		/// The nine operation-log entries run 10 to 18 without a gap. 19 is unused, and
		/// TestMailBody starts at 20.
		/// </summary>
		OPERATION_LOG_INFO                                      = 10, // ##　操作ログ情報　##
		OPERATION_LOG_DATETIME                                  = 11, // [登録時刻]
		OPERATION_LOG_SERVER                                    = 12, // [サーバー名]
		OPERATION_LOG_USER                                      = 13, // [操作ユーザー名]
		OPERATION_LOG_PRODUCTKIND                               = 14, // [対象ALog製品]
		OPERATION_LOG_ID                                        = 15, // [操作ログID]
		OPERATION_LOG_SUMMARY                                   = 16, // [要約]
		OPERATION_LOG_DETAIL                                    = 17, // ##　詳細　##
		OPERATION_LOG_SOLUTION                                  = 18, // ##　対処方法　##

		/// <summary>
		/// TestMailBody at 20 stands alone between the operation-log block and the LDAP entries
		/// that start at 21.
		/// </summary>
		TestMailBody                                            = 20, // 本メールはテスト送信です。

		/// <summary>
		/// LDAP1 and LDAP2 sit at 21 and 22, but LDAP3 is 3900, just before the attendance block at
		/// 3901, so the three LDAP entries do not form a run. LoginUserField1 to LoginUserField5
		/// continue the low numbers at 23 to 27.
		/// </summary>
		LDAP1                                                   = 21, //同姓同名
		LDAP2                                                   = 22, //削除ユーザー
		LDAP3                                                   = 3900, //該非判定
		LoginUserField1                                         = 23, // "フィールド1"
		LoginUserField2                                         = 24, // "フィールド2"
		LoginUserField3                                         = 25, // "フィールド3"
		LoginUserField4                                         = 26, // "フィールド4"
		LoginUserField5                                         = 27, // "所属コード"


		/// <summary>
		/// The PDF form block takes 50 to 53, and the PDF report entries continue at 64, leaving 54
		/// to 63 unused.
		/// </summary>
		PDF_FORM_NO_AVALAVLE_DATA                               = 50, // デリバリ対象のSQL Serverログ情報は存在しません。(1/1)
		PDF_FORM_TARGET_COUNT                                   = 51, // 抽出対象SQL Serverログ件数：1件(1/1)
		PDF_FORM_TARGET_TOO_MUCH                                = 52, // 多量のエラーレベルのログを包含しています。(1/1)
		PDF_FORM_ITEM1_NO                                       = 53, // No.

		/// <summary>
		/// The PDF report entries use 64, 65 and 68, so 66 and 67 are free numbers inside this
		/// block.
		/// </summary>
		PDF_REPORT_TARGET_DAY                                   = 64, // 対象日
		PDF_REPORT_TARGET_PERIOD                                = 65,
		PDF_REPORT_NO_AVALAVLE_DATA                             = 68, // 作成対象のSQL Serverログ情報は存在しません。(1/2)

		/// <summary>
		/// The import warnings take 70 to 77 in one run. Their noted texts hold bracketed slots,
		/// such as a file name, a field name or a line number.
		/// </summary>
		ImportFormatError1                                      = 70, // ※注意　ログファイル[[ファイル名]]は、SQL Serverログファイルとして解釈できませんでした。
		ImportError1                                            = 71, // ※注意　ログファイル[[ファイル名]]へ[#n行]から不正なレコードが存在したため、取込むことが出来ませんでした。
		HasControlCharMessage                                   = 72, // フィールド[[フィールド名]]にALogデータ洗浄処理対象の制御文字が含まれています。
		InvalidFieldCount                                       = 73, // [削除レコード番号]件目以降のレコードのフィールド数がインポート定義と一致しませんでした。
		InvalidDateTimeValue                                    = 74, // [削除レコード番号]件目以降のレコードの値がパターン定義の値範囲外のためインポートしませんでした。
		PastLogImportError                                      = 75, // 29行目：［yyyyMMddHHmmss］の時間で入力されていますが、SQL Serverログファイルの日時が記録される時間帯ではないため取込みません。
		IncorrectContentsOfTheFile                              = 76, // ※注意　振分け対象ファイルの内容が正しくないため［ファイル名］ファイルをスキップします。
		/// <summary>
		/// The note for this member continues on the next line, where it refers to other entries by
		/// a bracketed group/name key. ReportDetailFileSuffix, at 100, follows on the line after
		/// that.
		/// </summary>
		TargetFileMoveTo                                        = 77, // ※注意　振分け対象ファイルの内容が正しくないため
		                                                              // 			「[NpsSqlServer/IncorrectContentsOfTheFile]」ファイルを「[NpsSqlServer/TargetFileMoveTo]」へ移動します。
		ReportDetailFileSuffix                                  = 100, // 詳細

		/// <summary>
		/// The report labels run 101 to 113, directly after ReportDetailFileSuffix at 100.
		/// MailInfoExceedAttachedFile at 106 sits between the ranking titles and the column labels.
		/// </summary>
		AllFileRankingReportDaily                               = 101, // 日次のレポート
		AllFileRankingReportDayOfWeekBy                         = 102, // 曜日別のレポート

		AllFileRankingReportHourly                              = 103, // 時間帯別のレポート
		REPORT_USER                                             = 104, // 利用ユーザー
		REPORT_COUNT_WATCH                                      = 105, // 件数推移
		MailInfoExceedAttachedFile                              = 106,
		REPORT_ACCESS_NUMBER                                    = 107, // アクセス数
		REPORT_RANK                                             = 108, // 順位
		REPORT_TARGET                                           = 109, // 対象
		REPORT_COUNT                                            = 110, // 件数

		/// <summary>
		/// REPORT_COUNT at 110 and REPORT_COUNT_ValueSummarizing at 113 carry the same noted text
		/// but are separate ids. REPORT_SERVER and REPORT_SUMMARY sit between them at 111 and 112.
		/// </summary>
		REPORT_SERVER                                           = 111, // サーバ
		REPORT_SUMMARY                                          = 112, // サマリ
		REPORT_COUNT_ValueSummarizing                           = 113, // 件数
		/// <summary>
		/// Status texts are grouped per component, in blocks that each start one past a multiple of
		/// 50: collector at 1001, converter at 1051, maintenance at 1101, summary report at 1151,
		/// watch report at 1201 and common task steps at 1251. A new status for a component belongs
		/// in its own block; the next converter status, for example, would be 1059.
		/// </summary>
		CollectorStatusCollectingRawlog                         = 1001,
		CollectorStatusCompressingRawlog                        = 1002,
		CollectorStatusProcessingRemoteBackup                   = 1003,
		CollectorStatusTransferringRawlog                       = 1004,
		CollectorStatusCompressingRawlogDetail                  = 1005,
		ConverterStatusDeletingRawlogBackup                     = 1051,
		ConverterStatusDeletingAccesslogBackup                  = 1052,
		ConverterStatusTranslatingRawlog                        = 1053,
		ConverterStatusImportingAccesslog                       = 1054,
		ConverterStatusCreatingAccesslogBackup                  = 1055,
		ConverterStatusPreparingEventLog                        = 1056,
		ConverterStatusDistributeEventLog                       = 1057,
		ConverterStatusCreatingEventLog                         = 1058,
		MaintenanceStatusDeletingAccesslog                      = 1101,
		MaintenanceStatusDeletingReportData                     = 1102,
		MaintenanceStatusDeletingSystemlog                      = 1103,
		MaintenanceStatusDeletingOthers                         = 1104,
		SummaryReportStatusCreatingReport                       = 1151,
		WatchReportStatusCreatingReport                         = 1201,
		/// <summary>
		/// In the common task block, 1253 and 1254 are unused, so TaskCommonStatusStartingTask
		/// stands at 1255.
		/// </summary>
		TaskCommonStatusExecutingCustomProcess                  = 1251,
		TaskCommonStatusExecutingMainProcess                    = 1252,
		TaskCommonStatusStartingTask                            = 1255,
		/// <summary>
		/// DefaultSolutionMessage at 1300 and LogonFailure at 1301 form their own small block. The
		/// server registration texts start a new one at 1351.
		/// </summary>
		DefaultSolutionMessage                                  = 1300,
		LogonFailure                                            = 1301, // 指定された共有アクセスユーザー情報でのログオンに失敗しました。
		/// <summary>
		/// ServerCountExceeds at 1351 opens the server registration block. 1355 and 1356 are unused
		/// before NotInputServerName at 1357.
		/// </summary>
		ServerCountExceeds                                      = 1351, // サーバ登録数がオーバーしたため保存に失敗しました。
		Id                                                      = 1352, // ID
		ReportName                                              = 1353, // レポート名
		RegisteredName                                          = 1354,
		NotInputServerName                                      = 1357, // サーバ名を指定してください。

		#region # メール送信NG事由
		/// <summary>
		/// This All is only the first entry of the mail-failure block at 2001, not a union of the
		/// others. AppTextID has no Flags attribute and its values are not bit masks, so combining
		/// members with | gives an unrelated id: 2002 | 2004 is 2006, which is
		/// ReasonExceptionMailSending.
		/// </summary>
		All                                                     = 2001,
		ReasonUnsendableMaiAddress                              = 2002,	//送信不可のメールアドレスです。
		ReasonNotConnectSMTPServer                              = 2003,	//SMTPサーバに接続できませんでした。
		ReasonNotFoundSMTPServer                                = 2004,	//SMTPサーバが見つかりませんでした。
		ReasonIllegalSourceMaiAddress                           = 2005,	//送信元のメールアドレスが不正です。[0]
		ReasonExceptionMailSending                              = 2006,	//メール送信処理で例外エラーが発生しました。
		ReasonDifferentUserNameOrPassword                       = 2007,	//SMTP認証に失敗しました。ユーザー名またはパスワードが違います。
		#endregion

		/// <summary>
		/// OutputSystemLogs at 2008 and ConfirmSystemLogsDetail at 2009 follow the mail-failure
		/// reasons directly, so that block ends at 2007.
		/// </summary>
		OutputSystemLogs                                        = 2008,
		ConfirmSystemLogsDetail                                 = 2009, // ※詳細はシステムログをご確認ください。

		#region インポートログTEXT
		/// <summary>
		/// The four import-log entries take 2010 to 2013. They form a separate run from the earlier
		/// import warnings at 70 to 77.
		/// </summary>
		ImportLogOverMaxLengthError                             = 2010, // 項目「[項目名]」のデータがDB登録可能バイト数を超過しています。(合計[バイト数]byte)
		ImportLogInvalidDatetime                                = 2011, // フィールド「[項目名]」のデータは取込可能な日時ではありません。
		ImportLogIllegalCharacterError                          = 2012, // 項目「[項目名]」に不正な文字が存在しています。
		ImportLogHasControlCharacter                            = 2013, // 項目「[項目名]」に制御文字が含まれていましたが、取り除いてインポートしました。
		#endregion

		#region レポートタイトル
		/// <summary>
		/// CircleChartSummaryTitle at 2014 carries the same noted text as REPORT_SUMMARY at 112 and
		/// Summary at 2103, yet all three are separate ids.
		/// </summary>
		CircleChartSummaryTitle                                 = 2014, // サマリ
		#endregion

		#region 集計期間
		/// <summary>
		/// The aggregation-period block runs 2015 to 2030 without a gap: the hour separator, the
		/// day count, then two runs of weekday names.
		/// </summary>
		Hour                                                    = 2015, // :
		Days                                                    = 2016, // 日間
		/// <summary>
		/// The seven day names run Monday first, from 2017 to 2023. The bracketed forms repeat that
		/// order from 2024 to 2030, so each bracketed form is its plain form plus 7, for example
		/// Wed 2019 and BracketedWed 2026. System.DayOfWeek numbers Sunday 0 and Monday 1, so an
		/// offset taken from it must move Sunday to the end before it is added to Mon: Sunday
		/// becomes Mon + 6, which is Sun at 2023.
		/// </summary>
		Mon                                                     = 2017, // 月
		Tue                                                     = 2018, // 火
		Wed                                                     = 2019, // 水
		Thu                                                     = 2020, // 木
		Fri                                                     = 2021, // 金
		Sat                                                     = 2022, // 土
		Sun                                                     = 2023, // 日
		BracketedMon                                            = 2024, // (月)
		BracketedTue                                            = 2025, // (火)
		BracketedWed                                            = 2026, // (水)
		BracketedThu                                            = 2027, // (木)
		BracketedFri                                            = 2028, // (金)
		BracketedSat                                            = 2029, // (土)
		BracketedSun                                            = 2030, // (日)
		#endregion

		#region レポート性格情報階層メール文
		// メール本文
		ReportMailBody                                          = 2031,
		/// <summary>
		/// ReportMailBody, on the line above this one, has the value 2031. The three report periods
		/// follow at 2032 to 2034, in daily, weekly, monthly order.
		/// </summary>
		ReportTypeDaily                                         = 2032, // 日次
		ReportTypeWeekly                                        = 2033, // 週次
		ReportTypeMonthly                                       = 2034, // 月次
		/// <summary>
		/// The template texts from 2035 to 2052 come in pairs, with the description first and the
		/// name one higher. For example, 2035 and 2036 belong to the all-file access report, and
		/// 2049 and 2050 to the night access report.
		/// </summary>
		AllFileAccessTemplateDescription                        = 2035, // アクセスログに含まれている全てのファイルへのアクセス履歴です。
		AllFileAccessTemplateName                               = 2036, // 全ファイルアクセス状況レポート
		FileRankingTemplateDescription                          = 2037, // アクセスログに含まれている、ファイルパス毎の平均アクセス件数上位50の情報を表示します。
		FileRankingTemplateName                                 = 2038, // ファイルアクセス件数ランキングレポート
		ServerRankingTemplateDescription                        = 2039, // アクセスログに含まれている、サーバ毎の平均アクセス件数上位の情報を表示します。
		ServerRankingTemplateName                               = 2040, // サーバアクセス件数ランキングレポート
		UserRankingTemplateDescription                          = 2041, // アクセスログに含まれている、ユーザ毎の平均アクセス件数上位50の情報を表示します。
		UserRankingTemplateName                                 = 2042, // 利用ユーザランキングレポート
		LogonFailTemplateDescription                            = 2043, // ログオン失敗事象が発生している日時とユーザ名を表示します。
		LogonFailTemplateName                                   = 2044, // ログオン失敗調査レポート
		FileReadTemplateDescription                             = 2045, // アクセスログに含まれている、一定期間中、一度も参照行為が行われていないファイルのファイルパスを表示します。(読み取り権限を持つユーザが参照を行っていないファイルパスの有無が分かります)
		FileReadTemplateName                                    = 2046, // ファイル参照ランキングレポート
		SatAndSunAccessTemplateDescription                      = 2047, // アクセスログに含まれている、対象期間中土曜日もしくは日曜日にアクセスを行っているユーザがいれば、そのユーザ名、サーバ名、土曜または日曜アクセスを行ったアクセス時間のうち先頭の時間のみを実行ファイルによる、本支所単位での土曜日・日曜日のアクセス件数が、総アクセス件数の何%を占めているかの情報を表示します。
		SatAndSunAccessTemplateName                             = 2048, // 土日アクセスユーザレポート
		NightAccessTemplateDescription                          = 2049, // アクセスログに含まれている、0:00から8:00の時間帯にのべ件数30件以上アクセスを行っているユーザがいれば、 そのユーザ名、サーバ名、アクセス時間のうち先頭の時間のみを本支所単位での深夜のアクセス件数が、総アクセス件数の何%を占めているかの情報を表示します。
		NightAccessTemplateName                                 = 2050, // 深夜アクセスユーザレポート
		NewWatchTemplateDescription                             = 2051, // アクセスログに含まれている、対象期間中に新しくアクセスを行った場合に、ファイルパスが出力されます。ファイルサーバに存在する共有フォルダの一覧とこのレポートの結果からでは、対象期間中に新たに公開されたディレクトリ/ファイルの有無の情報がわかります。
		NewWatchTemplateName                                    = 2052, // 対象サーバ新規ディレクトリ公開ファイル有無レポート
		#endregion

		/// <summary>
		/// AccessLogSearchResult at 2053 and GetImportResultError at 2054 stand alone. 2055 is
		/// unused before the role names.
		/// </summary>
		AccessLogSearchResult                                   = 2053,
		GetImportResultError                                    = 2054, // インポートログ情報の取得に失敗しました。

		#region ROLE名
		/// <summary>
		/// ManagerSever at 2056 and Administrator at 2057 are two ids whose noted texts are the
		/// same word.
		/// </summary>
		ManagerSever                                            = 2056, // 管理者
		Administrator                                           = 2057, // 管理者
		#endregion

		Dates                                                   = 2058, // 日付

		DayofWeek                                               = 2059, // 曜日

		PingTransmissionError                                   = 2060, // パケット送信エラー:’[エラーコード]’

		PingErrors                                              = 2061, // [エラー種別]が発生しました。

		#region 処理名
		/// <summary>
		/// The process-name block takes 2062 to 2074 without a gap. 2075 is unused before
		/// Maintenance at 2076.
		/// </summary>
		AddAuditSettings                                        = 2062, // 監査設定追加
		RegistAgentSettings                                     = 2063, // エージェント登録
		UpdateConfigFiles                                       = 2064, // 構成ファイル更新
		RegistLogCollectionTask                                 = 2065, // ログ収集タスク登録
		UpdateAgentSettings                                     = 2066, // エージェント変更
		UpdateAuditSettings                                     = 2067, // 監査設定変更
		UpdateLogCollectionTask                                 = 2068, // ログ収集タスク変更
		DeleteAgentSettings                                     = 2069, // エージェント削除
		DeleteLogCollectionTask                                 = 2070, // ログ収集タスク削除
		DefaultAccesslogBackup                                  = 2071, // アクセスログバックアップ
		DefaultEventlogBackup                                   = 2072, // イベントログバックアップ
		LogConversion                                           = 2073, // ログ変換
		ReportCreation                                          = 2074, // レポート作成
		#endregion

		Maintenance                                             = 2076, // メンテナンス

		/// <summary>
		/// The four error kinds run 2077 to 2080 in one block, directly before SpecifyDate at 2081.
		/// </summary>
		KeyUpdateError                                          = 2077, // キー更新エラー
		DBCreateError                                           = 2078, // DB作成エラー
		LoadingError                                            = 2079, // ロードエラー
		CommandExecuteError                                     = 2080, // コマンド実行エラー

		SpecifyDate                                             = 2081, // 指定した日時へ変更し、保存しました。
		/// <summary>
		/// The daily item name is a composite format with three slots, {0}, {1} and {2}, so
		/// string.Format must be given at least three arguments. The hourly form at 2230 has four
		/// slots, {0} to {3}, and needs one more argument.
		/// </summary>
		ReportItemNameFormatDaily                               = 2082,	// {0}月{1}日 {2}
		/// <summary>
		/// From 2083 to 2096, the server, agent and audit operation names run without a gap. The
		/// user activity pair then takes 2097 and 2098.
		/// </summary>
		AddTargetServer                                         = 2083, // サーバ追加
		TargetServer                                            = 2084, // サーバ
		/// <summary>
		/// UpdateConfigFile at 2085 and UpdateConfigFiles at 2064 are two ids whose noted texts are
		/// the same.
		/// </summary>
		UpdateConfigFile                                        = 2085, // 構成ファイル更新
		AgentlessLogCollection                                  = 2086, // エージェントレス形式
		AgentLogCollection                                      = 2087, // エージェント形式
		CreateSharedFolder                                      = 2088, // ログ収集用共有フォルダ作成
		RegistAgent                                             = 2089, // エージェント登録
		UpdateTargetServer                                      = 2090, // サーバ変更
		DeleteTargetServer                                      = 2091, // サーバ削除
		ForceDeleteTargetServer                                 = 2092, // サーバ強制削除
		DeleteAuditSettings                                     = 2093, // 監査/収集設定削除
		DeleteAgentAuditSettings                                = 2094, // 統合エージェント形式
		DeleteAgent                                             = 2095, // エージェント削除
		DoubleRegistPatternTable                                = 2096, // パターン定義の登録が重複しています。
		#region USER ACTIVITY 列挙子
		Logon                                                   = 2097, // ログオン
		Logoff                                                  = 2098, // ログオフ
		#endregion

		UpdateEventlogOsSetting                                 = 2099,

		UpdateAuditPolicySettings                               = 2100, // WindowsOS動作設定変更

		DiskSpace                                               = 2101, // ディスク空き容量

		TransferHoliday                                         = 2102, // 休日変換

		#region タスク名
		/// <summary>
		/// Summary and Watch at 2103 and 2104 are task names. The status texts for the same tasks
		/// are at 1151 and 1201.
		/// </summary>
		Summary                                                 = 2103, // サマリ
		Watch                                                   = 2104, // ウオッチ
		#endregion

		/// <summary>
		/// None is 2105, not 0, so (AppTextID)0 and default(AppTextID) are Undefined, and comparing
		/// a never-set value with None gives false.
		/// </summary>
		None                                                    = 2105, // なし
		UpdateReport                                            = 2106, // レポート設定変更
		ReferenceReport                                         = 2107, // レポート参照
		UpdateSelectConsole                                     = 2108, // コンソール変更
		ReferenceLogSearch                                      = 2109, // ログ検索参照
		/// <summary>
		/// 2110 is unused, so CouldNotInputLocalUser takes 2111, after ReferenceLogSearch at 2109.
		/// </summary>
		CouldNotInputLocalUser                                  = 2111, //コンピュータ管理はローカルユーザーを登録できません。
		ReportAlertMailBody                                     = 2112, // 【警告】指定した条件に一致するログが発見されました。
		ReportDiffDetailFileSuffix                              = 2113, //差分

		/// <summary>
		/// DBImport at 2114 and Report at 2115 end this run. 2116 to 2199 are free before the
		/// log-level block.
		/// </summary>
		DBImport                                                = 2114, // DB取込
		Report                                                  = 2115, // レポート

		#region #### システムログ閲覧画面 ####

		#region ログレベル
		/// <summary>
		/// MsgLevel pairs its level N with MsgLogLevelN, so the log text for level N is 2200 + N;
		/// MsgLevel.Error, which is 5, uses MsgLogLevel5 at 2205. The seven entries run 2200 to
		/// 2206 without a gap.
		/// </summary>
		MsgLogLevel0                                            = 2200, // オフ
		MsgLogLevel1                                            = 2201, // 致命的なエラー
		MsgLogLevel2                                            = 2202, // エラーが発生しました
		MsgLogLevel3                                            = 2203, // 注意が必要です
		MsgLogLevel4                                            = 2204, // アプリケーションの状態
		MsgLogLevel5                                            = 2205, // デバッグ
		MsgLogLevel6                                            = 2206, // トレース
		#endregion

		#region 結果レベルにもとづく分類
		/// <summary>
		/// The result texts sit ten above the log texts, so MsgResultLevelN is 2210 + N.
		/// MsgLevel.Warn, which is 4, reads MsgResultLevel4 at 2214, alongside MsgLogLevel4 at
		/// 2204.
		/// </summary>
		MsgResultLevel0                                         = 2210, // 処理事象
		MsgResultLevel1                                         = 2211, // 致命的なエラー
		MsgResultLevel2                                         = 2212, // エラー
		MsgResultLevel3                                         = 2213, // 警告
		MsgResultLevel4                                         = 2214, // 注意
		MsgResultLevel5                                         = 2215, // デバッグ
		MsgResultLevel6                                         = 2216, // トレース
		#endregion

		#endregion

		#region 権限
		/// <summary>
		/// The authority names run 2220 to 2225: no authority first, then full authority, then the
		/// narrower menu and search authorities.
		/// </summary>
		NoAuthority                                             = 2220, // なし
		AllAuthority                                            = 2221, // 全権
		ManagementSettingsAuthority                             = 2222, // 運用管理-設定(ログ収集設定やレポートの設定を行うためのメニュー)権限
		ReportUpdateAuthority                                   = 2223, // 運用管理-レポート(レポートを作成・削除することが出来るメニュー)権限
		ReportReferenceAuthority                                = 2224, // レポート(レポートを参照することが出来るメニュー)権限
		LogSearchAuthority                                      = 2225, // ログ検索権限
		#endregion
		/// <summary>
		/// This four-slot format at 2230 follows the authority block. Compared with the three-slot
		/// daily form at 2082, it has one slot more, ahead of the month.
		/// </summary>
		ReportItemNameFormatHourly                              = 2230,	// {0}{1}月{2}日 {3}
		UpdateAgent                                             = 2231, // エージェント情報更新

		#region #### 監査プラン動作環境自動構築タスク ####
		/// <summary>
		/// From here, members are named in Japanese. C# allows such identifiers, and Enum.ToString
		/// and Enum.Parse use them exactly as written, so renaming one changes its name string but
		/// not its number. This block runs 2301 to 2340 without a gap.
		/// </summary>
		テンプレート名                                          = 2301, // テンプレート名
		ログ収集方式                                            = 2302, // ログ収集方式
		対象サーバのイベントログを収集                          = 2303, // 対象サーバのイベントログを収集
		マネージャーサーバのローカルフォルダーから収集          = 2304, // マネージャーサーバのローカルフォルダーから収集
		対象サーバの共有フォルダーから収集                      = 2305, // 対象サーバの共有フォルダーから収集
		イベントログ名_チャネル_                                = 2306, // イベントログ名(チャネル)
		フォルダー                                              = 2307, // フォルダー
		ファイル名                                              = 2308, // ファイル名
		アカウント                                              = 2309, // アカウント
		ユーザー名                                              = 2310, // ユーザー名
		パスワード                                              = 2311, // パスワード
		収集したファイルを削除する                              = 2312, // 収集したファイルを削除する
		/// <summary>
		/// 削除する at 2313 and 削除しない at 2314, together with the period choice at 2315, are the answers
		/// listed after the delete setting at 2312.
		/// </summary>
		削除する                                                = 2313, // 削除する
		削除しない                                              = 2314, // 削除しない
		指定した期間後に削除する_日単位_                        = 2315, // 指定した期間後に削除する(日単位)
		ファイル形式                                            = 2316, // ファイル形式
		区切り文字                                              = 2317, // 区切り文字
		イベントID                                              = 2318, // イベントID
		フォーマットの正しくない行を無視する                    = 2319, // フォーマットの正しくない行を無視する
		入力ファイルにヘッダーを含む                            = 2320, // 入力ファイルにヘッダーを含む
		イベントログ                                            = 2321, // イベントログ
		時刻フォーマット                                        = 2322, // 時刻フォーマット
		文字コード                                              = 2323, // 文字コード
		共通アカウントを使用する                                = 2324, // 共通アカウントを使用する
		任意指定                                                = 2325, // 任意指定
		詳細キー                                                = 2326, // 詳細キー
		詳細値                                                  = 2327, // 詳細値
		コメント行の先頭文字                                    = 2328, // コメント行の先頭文字
		ログの年を強制的に指定する                              = 2329, // ログの年を強制的に指定する
		入力データの時刻とGMTとの時差                           = 2330, // 入力データの時刻とGMTとの時差
		入力データの時刻をローカル時刻に変換する                = 2331, // 入力データの時刻をローカル時刻に変換する
		警告のしきい値_MB_                                      = 2332, // 警告のしきい値(MB)
		エラーのしきい値_MB_                                    = 2333, // エラーのしきい値(MB)
		アップロードファイル                                    = 2334, // アップロードファイル
		対象サーバから収集                                      = 2335, // 対象サーバから収集
		時刻フォーマットを指定する                              = 2336, // 時刻フォーマットを指定する
		DSV                                                     = 2337, // DSV
		SYSLOG                                                  = 2338, // SYSLOG
		時刻のカルチャー                                        = 2339, // 時刻のカルチャー
		/// <summary>
		/// イベントログの入力説明 at 2340 closes this block. 2341 to 2399 are free.
		/// </summary>
		イベントログの入力説明                                  = 2340,
		#endregion

		#region #### レイアウト キーワード説明用 ####
		/// <summary>
		/// The layout keyword block takes 2400 to 2404 plus the long-named entry at 2410, leaving
		/// 2405 to 2409 free.
		/// </summary>
		エラー時のふるまい                                      = 2400, // エラー時のふるまい
		エラーを無視しフィールドを空文字にする                  = 2401, // エラーを無視しフィールドを空文字にする
		警告を発しエラー行をスキップする                        = 2402, // 警告を発しエラー行をスキップする
		重複する行を1行にマージする                             = 2403, // 重複する行を1行にマージする
		空の詳細項目を出力しない                                = 2404, // 空の詳細項目を出力しない
		/// <summary>
		/// The noted text for this entry separates its lines with &lt;br&gt; tags, the same marker
		/// the later help texts use.
		/// </summary>
		_NET_Framework4_6以上がインストールされていることを確認できません = 2410, // このパソコンに、下記2点以上がインストールされていることを確認できませんでした。<br>Oracleクライアント<br> .NET Framework4.6
		#endregion

		#region #### 設定一覧 ####

		/// <summary>
		/// The settings-list block uses 2420, 2421 and then 2426 to 2429, so 2422 to 2425 are free.
		/// </summary>
		Webコンソール設定                                       = 2420, // Webコンソール設定
		ディスク容量設定                                        = 2421, // ディスク容量設定

		詳細設定                                                = 2426, // 詳細設定
		タスク共通設定                                          = 2427, // タスク共通設定

		URL                                                     = 2428, // URL
		/// <summary>
		/// URL_help at 2429 and URL_ASCE_help at 3609 have noted texts that quote their own member
		/// names inside corner brackets.
		/// </summary>
		URL_help                                                = 2429, //「URL_help」は監査プラン動作環境自動構築機能で使用するエージェント配布パッケージzipファイルのダウンロードURLとなります。

		#endregion

		#region 8.0
		/// <summary>
		/// The 8.0 block starts at 3001. 3002 and 3006 to 3009 are unused, and ALogField0 is placed
		/// here at 3015, far from ALogField1 at 1.
		/// </summary>
		レコードのフィールド                                    = 3001, // レコードのフィールド
		イベントログの詳細データ                                = 3003, // イベントログの詳細データ
		フィールドを結合                                        = 3004, // フィールドを結合
		フィールドを分割                                        = 3005, // フィールドを分割
		行数                                                    = 3010, // 行数
		サーバ名                                                = 3011, // サーバ名
		現在時刻                                                = 3012, // 現在時刻
		行全体                                                  = 3013, // 行全体
		行を出力しない                                          = 3014, // 行を出力しない
		ALogField0                                              = 3015, // "フィールド0"
		正規表現による抽出                                      = 3016, // 正規表現による抽出
		シリアル値の変換                                        = 3017, // シリアル値の変換
		フィールドの総数                                        = 3018, // フィールドの総数
		詳細フィールドの総数                                    = 3019, // 詳細フィールドの総数
		イベントログのイベントメッセージを抽出                  = 3020, // イベントログのイベントメッセージを抽出

		/// <summary>
		/// Entries with a help suffix hold the explanation for a label defined elsewhere in the
		/// enum, at an unrelated number. ログ収集方式 is 2302 while ログ収集方式help is 3100; ファイル名 is 2308
		/// while ファイル名help is 3101. Their noted texts use &lt;br&gt; tags as line breaks.
		/// </summary>
		ログ収集方式help                                        = 3100, // フォルダー：指定したフォルダの配下のファイルを収集<br>ファイル名：指定したファイルを収集
		ファイル名help                                          = 3101, // 収集する対象ファイルのパスを指定してください。<br>ログローテートによりファイルが作成される場合でも重複せず収集できる正しいパスを指定できます。<br><br>ワイルドカードの仕様は下記の通りです。<br>* 任意の文字列<br>? 任意の1文字
		プリプロセス処理                                        = 3102, // プリプロセス処理
		サーバ詳細                                              = 3103, // サーバ詳細
		ログ収集タスク詳細                                      = 3104, // ログ収集タスク詳細
		/// <summary>
		/// This label at 3105 and its help at 3106 sit side by side, unlike the 2302 and 3100 pair.
		/// </summary>
		ログ変換に必要なイベントIDのみ抽出する                  = 3105, // ログ変換に必要なイベントIDのみ抽出する
		ログ変換に必要なイベントIDのみ抽出するhelp              = 3106, // ログ変換に必要なイベント ｢ログオン/ログオフ｣ 「ログオン」「ログオフ」「ログオン/ログオフ」のみ抽出する場合に選択してください
		/// <summary>
		/// イベントログ収集時のファイル形式 at 3107 and ファイル形式 at 2316 have the same noted text but are separate
		/// ids.
		/// </summary>
		イベントログ収集時のファイル形式                        = 3107, // ファイル形式
		ディスク空き容量監視                                    = 3108, // ディスク空き容量監視
		/// <summary>
		/// There are three disk free-space help ids, at 3109, 3128 and 3608, each with its own
		/// noted text. They differ only in the suffix of their names.
		/// </summary>
		ディスク空き容量監視_ACE_help                           = 3109, // 対象サーバのディスク空き容量を指定した時間毎(ドライブに依存)に取得します
		ディスク使用量監視                                      = 3110, // ディスク使用量監視
		ディスク使用量監視_ACE_help                             = 3111, // 対象サーバのディスク使用量を取得したログに存在するディレクトリ毎(直近で1か月以内のもの)に集計し指定した時間毎に取得します
		対象サーバ上でイベントログをバックアップする            = 3112, // 対象サーバ上でイベントログをバックアップする
		バックアップ先フォルダー                                = 3113, // バックアップ先フォルダー
		バックアップの削除設定                                  = 3114, // バックアップの削除設定
		イベントログ収集方式                                    = 3115, // 収集方式
		/// <summary>
		/// プリプロセス実行 at 3116 and ポストプロセス実行 at 3118 are each followed by their help at the next
		/// value, 3117 and 3119.
		/// </summary>
		プリプロセス実行                                        = 3116, // バックアップ前にコマンドを実行する
		プリプロセス実行help                                    = 3117, // プリプロセス前に実行するタスコマンドの実行を行います
		ポストプロセス実行                                      = 3118, // バックアップ後にコマンドを実行する
		ポストプロセス実行help                                  = 3119, // ポストプロセス前に実行するタスコマンドの実行を行います
		コマンドを実行する                                      = 3120, // コマンドを実行する
		コマンド                                                = 3121, // コマンド
		引数                                                    = 3122, // 引数
		イベントIDhelp                                          = 3123, // ログ形式がCSVの場合はイベントIDフィールドの値を指定します<br>ログ形式がDSVの場合はフィールド数0開始のフィールド数で指定します
		区切り文字help                                          = 3124, // csv、dsvの区切り文字を二重引用符で囲わずに指定します
		入力ファイルにヘッダーを含むhelp                        = 3125, // ログ形式がCSVの場合はダブルクォーテーションで囲って指定します
		コメント行の先頭文字help                                = 3126, // この文字から始まる行はログ解析時にスキップされます。省略した場合はスキップが行われません
		時刻フォーマットhelp                                    = 3127, // 詳細な指定方法は「管理者ガイド」を参照してください
		ディスク空き容量監視_AAE_help                           = 3128, // 対象サーバのディスク空き容量を1日に取得します
		/// <summary>
		/// AnyMappingErrorMessagePrompt at 3129 has a long text with &lt;br&gt; breaks and two
		/// pattern sections. JSon at 3130 closes the block.
		/// </summary>
		AnyMappingErrorMessagePrompt                            = 3129, // 解析可能なJSONファイルを任意のCSV形式に変換できません。<br>JSONファイルの解析定義の組み合わせによって、作成した定義を使用できる場合があります。<br>次の2つのパターンから作成した使用できるパターンを確認できます。<br><br>◆パターン１<br>出力順：フラット、詳細の出力：オフ<br><br>◆パターン２<br>出力順：深さ優先探索、詳細の出力：オン
		JSon                                                    = 3130, // JSON形式
		#endregion

		#region DefaultAccesslogBackupTmpl
		/// <summary>
		/// Each default backup template name is paired with a _desc entry one higher. From
		/// EventLogSystem at 3200 to WebServerApache at 3220, every name is even and every
		/// description is odd.
		/// </summary>
		EventLogSystem                                          = 3200, // システムログ
		EventLogSystem_desc                                     = 3201, // アクセスログ形式へ変換し解析を行います
		EventLogApplication                                     = 3202, // アプリケーションログ
		EventLogApplication_desc                                = 3203, // アクセスログ形式へ変換し解析を行います
		EventLogSecurity                                        = 3204, // セキュリティログ
		EventLogSecurity_desc                                   = 3205, // アクセスログ形式へ変換し解析を行います
		WebServerIIS7                                           = 3206, // IISログ(v7～) (LogFileFormat=IIS<_W3C)
		WebServerIIS7_desc                                      = 3207, // アクセスログ形式へ変換し解析を行います
		WebServerIIS8                                           = 3208, // IISログ(v8以降) (LogFileFormat=IIS_W3C)
		WebServerIIS8_desc                                      = 3209, // アクセスログ形式へ変換し解析を行います
		WebServerApacheCommon                                   = 3210, // Webサーバログ(Apache)
		WebServerApacheCommon_desc                              = 3211, // アクセスログ形式へ変換し解析を行います
		DHCPv4ServerWindows                                     = 3212, // DHCPv4サーバ(Windows)
		DHCPv4ServerWindows_desc                                = 3213, // アクセスログ形式へ変換し解析を行いません
		DBServerPostgreSQLSymfoware                             = 3214, // データベースサーバログ(PostgreSQL)
		DBServerPostgreSQLSymfoware_desc                        = 3215, // アクセスログ形式へ変換し解析を行いません
		HPE3ParFilePersona                                      = 3216, // 監査ログ
		HPE3ParFilePersona_desc                                 = 3217, // システムログ形式へ変換し解析を行います
		NetAppNFSv4                                             = 3218, // NetApp NFS V4ファイルアクセスログ
		NetAppNFSv4_desc                                        = 3219, // アクセスログ形式へ変換し解析を行います
		WebServerApache                                         = 3220, // Webサーバログ(Apache)
		WebServerApache_desc                                    = 3221, // アクセスログ形式へ変換し解析を行います

		/// <summary>
		/// 3222 is skipped, so the pairing shifts: ALogSyslogReceiverTmpl is 3223 and its _desc is
		/// 3224. Names here are odd and descriptions even, while the plus-one rule still holds.
		/// </summary>
		ALogSyslogReceiverTmpl                                  = 3223, // ALogIsyslogRunner受信ログ
		ALogSyslogReceiverTmpl_desc                             = 3224, // アクセスログ形式へ変換し解析を行います
		ALogSyslogReceiverTmpl_csv                              = 3225, // ALogIsyslogRunner受信ログ(CSV形式)
		ALogSyslogReceiverTmpl_csv_desc                         = 3226, // アクセスログ形式へ変換し解析を行います
		#endregion

		#region 8.2.0
		/// <summary>
		/// The 8.2.0 block takes 3300 to 3304. ログファイル収集にsudoが必要 at 3302 has the same noted text as
		/// the entry at 3300.
		/// </summary>
		対象サーバにSCP接続して収集                             = 3300, // 対象サーバにSCP接続して収集
		ログディレクトリ                                        = 3301, // ログディレクトリ
		ログファイル収集にsudoが必要                            = 3302, // 対象サーバにSCP接続して収集
		作業ディレクトリ                                        = 3303, // 作業ディレクトリ
		作業ディレクトリhelp                                    = 3304, //ログ収集、ログファイル収集の処理に使用します。<br>ログファイル収集で「ログファイル収集にsudoが必要」を「使用する」で設定した場合、ログファイル収集の処理に使用します。
		#endregion

		#region セットアップ
		/// <summary>
		/// The setup entries take 3401, 3402, 3500, 3501 and 3601 to 3610, leaving wide free ranges
		/// between them.
		/// </summary>
		アクセスログ件数                                        = 3401, // アクセスログ件数
		イベントログサイズ_KB_                                  = 3402, // イベントログサイズ(KB)
		ポート番号                                              = 3500, // ポート番号
		ポストプロセス処理                                      = 3501, // ポストプロセス処理
		初期セットアップ                                        = 3601, // 初期セットアップ
		ライセンス設定                                          = 3602, // ライセンス設定
		SMTP設定                                                = 3603, // SMTP設定
		システムログメール通知設定                              = 3604, // システムログメール通知設定
		データベース設定                                        = 3605, // データベース設定
		アクセスログバックアップ設定                            = 3606, // アクセスログバックアップ設定
		サーバ設定                                              = 3607, // サーバ設定
		ディスク空き容量監視_ASCE_help                          = 3608, // 対象サーバのディスク空き容量を毎日指定した時間に取得します
		URL_ASCE_help                                           = 3609, //「URL_ASCE_help」は監査プラン動作環境自動構築機能で使用するエージェント配布パッケージzipファイルのダウンロードURLとなります。<br>半角英数文字及び必要に応じて半角の記号を、100文字以内で入力してください。
		LocalAgentlessLogCollection                             = 3610, // マネージャーサーバーのローカルフォルダーからのログ収集(エージェントレス利用)
		#endregion

		#region システムログ
		/// <summary>
		/// The system-log statistics take 3701 to 3705. The bracketed parts of their noted texts
		/// are slots for sizes in KB or for record counts.
		/// </summary>
		StatisticCollectedEventLogSize                          = 3701, // 収集したイベントログサイズ:[xxx]KB
		StatisticConvertedLogSize                               = 3702, // 変換したログ:[xxx]KB
		StatisticTotal                                          = 3703, // 合計[xxx]KB
		DBImportStatus                                          = 3704, // ログ形式からDBへ取込:[取込レコード数]/[読込レコード数]レコード
		AlertTaskStatus                                         = 3705, // アラート条件に該当したレコード:[該当レコード数]/[読込レコード数]件
		#endregion

		#region RiskScoring Report
		/// <summary>
		/// ReportAlertMailBodyBeginning at 3706 has the same noted text as ReportAlertMailBody at
		/// 2112.
		/// </summary>
		ReportAlertMailBodyBeginning                           = 3706, // 【警告】指定した条件に一致するログが発見されました。
		SystemAlertMailDefaultTitle                            = 3707, // ALogGateway 通知メール
		#endregion

		#region レポートテンプレート
		/// <summary>
		/// This template pair puts the description first, at 3801, and the name second, at 3802,
		/// the same order as the pairs from 2035 to 2052.
		/// </summary>
		AnythingRankingTemplateDescription                      = 3801, // テンプレートマッピングでサマリ指定したフィールド毎の件数の上位のランキングです。※本レポートテンプレートについては、次の制約事項に留意の上ご使用ください。1)本レポート対象のサマリが未指定の場合、及び指定したサマリが存在しない場合、ランキングのグラフは表示されません。2)製品が標準で提供する解析設定を使用する場合、本レポートのグラフ及び表には表示順位の設定値が適用されるのではなく、テンプレートの標準値が適用されます。[xxx]位以下はテンプレートマッピングの設定値で制御できます。
		AnythingRankingTemplateName                             = 3802, // フィールドの任意ランキングレポート
		LessThan                                                = 3803, //<
		ファイルによる文字列置換                                = 3804, //ファイルによる文字列置換
		#endregion

		#region 勤怠管理
		/// <summary>
		/// The attendance block starts at 3901, right after LDAP3 at 3900. It runs to 3969, with
		/// 3944, 3945, 3959 and 3960 unused.
		/// </summary>
		WorkTimeTask                                            = 3901, // 勤怠実績ログ生成タスク
		ユーザー数                                              = 3902, // ユーザー数
		AdInfoCollector                                         = 3903, // ADユーザ･グループ情報収集タスク
		WorkTimeDate                                            = 3904, // 日付
		WorkTimeUser                                            = 3905, // ユーザー
		WorkTimeGroup                                           = 3906, // グループ
		WorkTimeAttendanceCount                                 = 3907, // 出勤日数
		WorkTimeHolidayWorkingCount                             = 3908, // 休日出勤日数
		WorkTimeAttendingTime                                   = 3909, // 出勤時刻
		WorkTimeLeavingTime                                     = 3910, // 退勤時刻
		WorkTimeSumActualWorking                                = 3911, // 総実勤務時間
		WorkTimeSumOverTimeWorking                              = 3912, // 総残業時間
		WorkTimeUserName                                        = 3913, // ユーザー名
		WorkTimeLogUserName                                     = 3914, // ログ上のユーザー名
		WorkTimeTerminalname                                    = 3915, // 端末名
		WorkTimeLogonTime                                       = 3916, // ログオン時刻
		WorkTimeLogoffTime                                      = 3917, // ログオフ時刻
		WorkTimeLateNightOverTimeWorking                        = 3918, // 深夜残業時間
		WorkTimeOverTimeWorking                                 = 3919, // 残業時間
		WorkTimeYear                                            = 3920, // 年
		WorkTimeMonth                                           = 3921, // 月
		WorkTimeLate                                            = 3922, // 遅刻
		WorkTimeLeaveEarly                                      = 3923, // 早退
		WorkTimeNonScheduledWorking                             = 3924, // 予定外勤務
		WorkTimeActualWorking                                   = 3925, // 実勤務時間
		WorkTimeLogonBlank                                      = 3926, // ログオンブランク
		WorkTimeLogoffBlank                                     = 3927, // ログオフブランク
		WorkTimeLateNightWorking                                = 3928, // 深夜勤務
		WorkTimeDay                                             = 3929, // 日
		WorkTimeAttendanceSummary                               = 3930, // 出勤簿サマリ
		WorkTimeAttendanceDetail                                = 3931, // 出勤簿詳細
		WorkTimeAttendanceRanking                               = 3932, // 勤怠ランキング
		WorkTimeAttendanceDaily                                 = 3933, // 勤怠推移
		WorkTimeAttendRecord                                    = 3934, // 勤務時間体系
		WorkTimeOpeningTime                                     = 3935, // 始業時刻
		WorkTimeEndTime                                         = 3936, // 終業時刻
		WorkTimeBreakingTime                                    = 3937, // 休憩時間
		WorkTimeAttendingDate                                   = 3938, // 年月日
		WorkTimeName                                            = 3939, // 氏名
		WorkTimeWeekDay                                         = 3940, // 曜日
		WorkTimeAttendTime                                      = 3941, // 出勤:退勤
		WorkTimeStart                                           = 3942, // 始業
		WorkTimeEnd                                             = 3943, // 終業
		WorkTimeEtc                                             = 3946, // *:その他
		WorkTimeNormal                                          = 3947, // ◎:平日・休日
		WorkTimeLateNight                                       = 3948, // 〇(深)
		WorkTimeMonthlyTotals                                   = 3949, // 月合計
		WorkTimeIntervalBetweenWorking                          = 3950, // インターバル
		WorkTimeOverTimeWorkingRanking                          = 3951, // 残業ランキング
		WorkTimeHolidayWorkingRanking                           = 3952, // 休日勤務ランキング
		WorkTimeActualWorkingRanking                            = 3953, // 実勤務時間ランキング
		WorkTimeAttendanceCalendar                              = 3954, // 出勤カレンダー
		WorkTimeMonthly                                         = 3955, // 月別レポート
		WorkTimeSummary                                         = 3956, // 日別サマリ
		WorkTimeDetail                                          = 3957, // 日別詳細
		WorkTimeRanking                                         = 3958, // 日別ランキング
		/// <summary>
		/// The maintenance deletions for attendance and risk scoring sit at 3961 and 3975, outside
		/// the maintenance status block at 1101 to 1104.
		/// </summary>
		MaintenanceDeletingWorkTime                             = 3961, // Deleting WorkTime
		RiskScoring                                             = 3962, // リスクスコアリング
		LearningProcess                                         = 3963, // 学習処理
		RiskLearning                                            = 3964, // リスク学習
		ReferenceAttend                                         = 3965, // マネージャ 勤怠参照
		WorkTimeCreatingFiles                                   = 3966, // ファイル作成
		WorkTimeCreatingWorkTimeData                            = 3967, // WorkTimeLog作成
		/// <summary>
		/// WorkTimeLateCount at 3968 has the same noted text as WorkTimeLate at 3922. Likewise,
		/// WorkTimeEarlyCount at 3969 matches WorkTimeLeaveEarly at 3923.
		/// </summary>
		WorkTimeLateCount                                       = 3968, // 遅刻
		WorkTimeEarlyCount                                      = 3969, // 早退
		#endregion

		#region 詳細グループ設定
		/// <summary>
		/// The detail-group block takes 3970 to 3974. MaintenanceDeletingRiskScoring follows at
		/// 3975, under a region with the same title.
		/// </summary>
		詳細グループ設定                                        = 3970, // 詳細グループ設定
		詳細グループ一覧                                        = 3971, // 詳細グループ一覧
		詳細グループ名                                          = 3972, // 詳細グループ名
		詳細キーリスト                                          = 3973, // 詳細キーリスト

		DetailGroupSettingHelp                                  = 3974, // 「詳細グループ」は指定した詳細キー毎にグループ化した値をALogのデータベースに取込みます。<br>各詳細グループについて各レポートテンプレートにて<br>データを表示可能です。<br>ただし、このグループ化機能を使うには、マネージャーサーバの<br>HDQNALogplus.configファイルを修正する必要があります。<br>詳しくは利用ガイドを参照してください。
		#endregion

		#region 詳細グループ設定
		MaintenanceDeletingRiskScoring                          = 3975, // Deleting RiskScoring
		#endregion

		#region ログ形式
		/// <summary>
		/// The log-format entries use 3980, 3981 and 3992, leaving 3982 to 3991 free.
		/// </summary>
		プレーンテキスト                                        = 3980, // CombinedLog(区切り文字列JSON)プレーンテキスト
		正規表現文字列                                          = 3981, // CombinedLog(区切り文字列JSON)正規表現文字列
		PlainTextLogHelp                                        = 3992, // Combined Log(区切り文字列JSON)ログの解析方法が「プレーンテキスト」の場合、自動解析後のファイル形式がCSVで出力されます。また、解析項目がイベントIDフィールドであれば、そのデータを自動解析時のイベントIDとして設定します。<br>「正規表現文字列」の場合、自動解析の方法は使用する正規表現とキャプチャグループに依存します。正規表現とキャプチャグループは、正規表現の文字定数、文字クラス、量指定子と要素の間の境界指定などの知識が必須です。
		#endregion

		#region レポートテンプレート
		/// <summary>
		/// WorkTimeLateCountRanking at 4000 and Percentage at 4001 stand before the detail key type
		/// block, which starts at 4100.
		/// </summary>
		WorkTimeLateCountRanking                                = 4000, // 遅刻回数ランキング
		Percentage                                              = 4001, // 割合(%)
		#endregion

		#region 詳細キータイプ設定
		/// <summary>
		/// The detail key type block runs 4100 to 4110. Its three type names, at 4102 to 4104, have
		/// help texts at 4108 to 4110 in the same number, time, date-time order, so each help is
		/// its type plus 6.
		/// </summary>
		詳細キータイプ設定                                      = 4100, // 詳細キータイプ設定	-- Item0
		詳細キータイプ一覧                                      = 4101, // 詳細キータイプ一覧
		数値タイプ                                              = 4102, // 数値タイプ
		時刻タイプ                                              = 4103, // 時刻タイプ
		日時タイプ                                              = 4104, // 日時タイプ
		詳細キータイプ有効化                                    = 4105, // 詳細キータイプの有効化
		DetailItemAliasSettingHelp                              = 4106, // 「詳細キータイプの有効化」の値を「有効」に設定すると<br>検索条件として詳細キー毎に演算子を使用できます。<br>テーブルがリリースすると、PELVIVELAlogPlusのapp.configへ下記を追加し<br>ユーザーがいつでも有効/無効化に変更可能です。<br>key="MasterInitializer.DetailItemAliasInitializer"<br>explicitValue="[{'DetailKeyAlias':'AccessSize','Dtype':'0','Available':'False'},{'DetailKeyAlias':'AccessTime','Dtype':'1','Available':'False'},{'DetailKeyAlias':'LogOnTime','Dtype':'1','Available':'False'}]"/>
		DetailItemAliasHelpActivating                           = 4107, // 「詳細キータイプの有効化」は詳細キー毎に有効化できます。
		DetailItemAliasHelpNumberType                           = 4108, // 「数値タイプ」は１K, ２Mなどの接頭辞に基づき格納されます。
		DetailItemAliasHelpTimeType                             = 4109, // 「時刻タイプ」は詳細キー:HH:mm:ssの値が取り込まれ格納されます。
		DetailItemAliasHelpDatetimeType                         = 4110, // 「日時タイプ」はyyyy/mm/ddThh:mm:ss.mmmの値が取り込まれ格納されます。
		#endregion

		#region テンプレート
		/// <summary>
		/// The first risk-scoring pairs put the description first: 4111 and 4112 for file access,
		/// and 4113 and 4114 for logon terminals.
		/// </summary>
		RiskScoringFileAccessTemplateDescription                = 4111, // ファイル単位の回数と全体回数の割合を100倍した値で、特定のユーザが通常作業で利用するファイルアクセスパターンと一致するファイルアクセスについては、リスクを相殺する加点情報となります。通常作業で利用するファイルアクセスパターンと差分のあるファイルアクセスについては、非定常作業や何らかのリスクを伴う情報であるという考えの基、リスクの判定材料とし、差分が大きいほど減点する仕組みです。状態がenabledのファイル情報を加点情報を含めた得点を算出する元の情報として利用しています。
		RiskScoringFileAccessTemplateName                       = 4112, // Risk Scoring - リスクスコアリング データ統計  ファイルアクセス
		RiskScoringLogonTemplateDescription                     = 4113, // 端末単位の回数と全体回数の割合を100倍した値で、特定のユーザが通常作業で利用するログオン端末と一致するログオン行為については、リスクを相殺する加点情報となります。通常作業で利用するログオン端末と差分のあるログオン行為については、未知の端末から情報を送受信など何らかのリスクを伴う情報であるという考えの基、リスクの判定材料とし、差分が大きいほど減点する仕組みです。状態がenabledのログオン端末情報を加点情報を含めた得点を算出する元の情報として利用しています。
		RiskScoringLogonTemplateName                            = 4114, // Risk Scoring - リスクスコアリング データ統計  業務端末
		キーによる検索                                          = 4115, // キーによる検索
		ReportRiskScoringMailBodyBeginning                      = 4116, // 【警告】指定したユーザの挙動が、運用ポリシーが定める基準に達しました。
		/// <summary>
		/// This mail body is a composite format whose noted text uses slots {1} to {7} and {10}.
		/// string.Format therefore needs at least eleven arguments, indexes 0 to 10, even though
		/// {0}, {8} and {9} do not appear in the text.
		/// </summary>
		ReportRiskScoringMailBody                               = 4117, // {1}にて、特定ユーザである{3}が{2}での怪しい挙動や{4}が{7}での操作が検出されました。{3}が{2}での{6}回の操作に対して、リスクスコアが{5}となり、あらかじめ設定された{10}を超えました。{7}に検出されたリスクの高い挙動については、{3}の{2}における挙動とそれぞれの端末の{4}でのリスクスコアを要因としています。
		RiskScoringAnomalyUser                                  = 4118, // リスクスコアが異常値のユーザ一覧
		ReportRiskScoringBodyHelp                               = 4119,
		TotalScore                                              = 4120, // 総スコア
		RiskScoringUserPage                                     = 4121, // ユーザー別ページ
		/// <summary>
		/// The key-file entries at 4122 and 4123 and the choices at 4124 to 4126 label a login
		/// setting that chooses between password and public-key authentication.
		/// </summary>
		秘密鍵ファイルパス                                      = 4122, // 秘密鍵ファイルのフルパス
		秘密鍵パスフレーズ                                      = 4123, // 任意
		パスワード認証                                          = 4124, // パスワード認証
		公開鍵認証                                              = 4125, // 公開鍵認証
		認証方式                                                = 4126, // 認証方式
		入力ファイル名                                          = 4127, // 入力ファイル名
		MultipleDelimiter                                       = 4128, // 区切り文字(複数文字可)
		MultipleDelimiterHelp                                   = 4129, // 複数文字を区切り文字として利用する場合に入力してください。
		UserGroupName                                           = 4130, // ユーザー所属部署名
		UserDisplayName                                         = 4131, // ユーザー表示名
		ReportTimeSeriesSummaryTypeTotal                        = 4132, // 時系列サマリ
		ReportTimeSeriesSummaryTypeShift                        = 4133, // 時間推移
		ReportTimeSeriesSummaryType                             = 4134, // レポート名
		ReportRiskScoringBodyScoreHelp                          = 4135,
		FreqScore                                               = 4136, // 頻度点
		PathScore                                               = 4137, // 変更点
		/// <summary>
		/// BasicAuditPackages at 4138 and 標準テンプレート at 4162 have the same noted text.
		/// </summary>
		BasicAuditPackages                                      = 4138, // 標準テンプレート
		/// <summary>
		/// From 4139 on, the template pairs are reversed: the name comes first and its description
		/// is one higher, for example 4139 and 4140, or 4157 and 4158.
		/// </summary>
		UserAccoountWatchTemplateName                           = 4139, // ユーザアカウント関連操作監視
		UserAccountWatchTemplateDescription                     = 4140, // WindowsのアカウントログからActive Directoryアカウントログ監視やローカルアカウント・メンバーの作成・追加操作を監視します
		MidnightLogOffTemplateName                              = 4141, // 深夜ログオフ監視
		MidnightLogOffTemplateDescription                       = 4142, // 深夜ログオフの操作を監視します
		SummaryAdminOperationsTemplateName                      = 4143, // 管理者による集計操作状況
		SummaryAdminOperationsTemplateDescription               = 4144, // 管理者による集計操作状況を監視します
		WatchGivingAdminToDbUserTemplateName                    = 4145, // DBユーザへの管理者権限付与の監視
		WatchGivingAdminToDbUserTemplateDescription             = 4146, // ストアドプロシージャから対象日の00:00～08:00に、DBユーザへの権限が付与された操作を監視します
		WatchUnauthorizedDataBaseAccessTemplateName             = 4147, // DB不正アクセス操作監視
		WatchUnauthorizedDataBaseAccessTemplateDescription      = 4148, // ストアドプロシージャから対象日の00:00～08:00に、データベースにアクセスした操作を監視します
		SummaryAdminDataBaseOperationsTemplateName              = 4149, // データベース管理者による集計操作状況
		SummaryAdminDataBaseOperationsTemplateDescription       = 4150, // ストアドプロシージャから対象日に指定した管理者による集計操作状況を監視します
		WatchPermissionChangeTemplateName                       = 4151, // 権限変更監視
		WatchPermissionChangeTemplateDescription                = 4152, // WindowsイベントログとウイルスファイルログからサーバーやdLingの重要情報に対するファイルの権限変更やウイルスの発生を監視します
		DetectSuspectionRansomwareTemplateName                  = 4153, // ランサムウエア/マルウエア疑い動作検知
		DetectSuspectionRansomwareTemplateDescription           = 4154, // ランサムウエア/マルウエア疑い動作を検知します
		WatchAbnormalAccessTemplateName                         = 4155, // 通常と異なるアクセスの監視
		WatchAbnormalAccessTemplateDescription                  = 4156, // Windows、WebServer、FilerログからActive Directory、Oracle、Cynergy、サーバー、dLing、Stratocast、ログオン/Off・アクセスログ解析ツール、トレーサビリティファイルログに含まれる情報から検索ワードを抽出し通常とは異なるアクセスを監視します
		WatchAccessImportantFoldersTemplateName                 = 4157, // 重要フォルダ・重要ファイルへのアクセス監視
		WatchAccessImportantFoldersTemplateDescription          = 4158, // Windows、WebServer、FilerログからCynergy、サーバー、dLing、Stratocast、ログオン/Off・アクセスログ解析ツール、トレーサビリティファイルログに含まれる情報から重要フォルダ・重要ファイルへのアクセスを監視します
		/// <summary>
		/// The category labels take 4159 to 4161 and the pack names 4162 to 4164, right after the
		/// last template pair at 4157 and 4158.
		/// </summary>
		ファイルサーバサブカテゴリ                              = 4159, // ファイルサーバ
		ADサーバサブカテゴリ                                    = 4160, // ADサーバ
		DBサブカテゴリ                                          = 4161, // データベース
		標準テンプレート                                        = 4162, // 標準テンプレート
		サイバー攻撃自動検知パック                              = 4163, // サイバー攻撃自動検知パック
		Microsoft365Package                                     = 4164, // Microsoft 365パック
		#endregion

		#region 試験用
		/// <summary>
		/// The test ids sit at 99998 and 99999. Entries from 100001 on form separate thousand
		/// blocks: 100001 to 100008, 102001 to 102017, and 103001.
		/// </summary>
		SampleID1                                               = 99998, // 試験用ID1
		SampleID2                                               = 99999, // 試験用ID2
		c_def_manager_server                                    = 100001, // マネージャーサーバー
		侵害時細目_ログレベル_枠                                = 100002, // ログレベル
		侵害時細目_発生日時_枠                                  = 100003, // 発生日時
		侵害時細目_サーバ名_枠                                  = 100004, // サーバー名
		侵害時細目_サーバ種別_枠                                = 100005, // サーバー種別
		侵害時細目_メッセージID_枠                              = 100006, // メッセージID
		侵害時細目_メッセージ_枠                                = 100007, // メッセージ
		侵害時細目_詳細_枠                                      = 100008, // 詳細
		/// <summary>
		/// From 102001 on, several noted texts are composite formats.
		/// Fmt_Task_Running_CustomProcess needs two arguments for {0} and {1}, while
		/// ErrorWindow_Suggestion_CollectorHostDoesNotExist, HubDaemon_CollectorResult_1KB and the
		/// two task-name formats need one each.
		/// </summary>
		ReportCategoryGroup_Default                             = 102001, // 既定
		ErrorWindow_Suggestion_CollectorHostDoesNotExist        = 102002, // 収集対象のホストが見つかりません。(状態: {0})
		Fmt_Task_Running_CustomProcess                          = 102003, // {0}を実行中: {1}
		Fmt_Task_Running_MainProcess                            = 102004, // メイン処理を実行中
		Task_Running                                            = 102005, // 実行中
		HubDaemon_CollectorResult_1KB                           = 102006, // {0}未満
		MISC_USER_NAME_FORMAT                                   = 102007, // ユーザー名は「ドメイン名\ユーザー名」の形式で指定してください。
		MessageToUser_TaskName_AgentCollection                  = 102008, // {0} (エージェント形式)
		MessageToUser_TaskName_AgentlessCollection              = 102009, // {0} (エージェントレス形式)
		MessageToUser_TaskName_CollectLocally                   = 102010, // ローカルフォルダーからのログ収集
		_Cancel                                                 = 102011, // キャンセルされました
		/// <summary>
		/// The noted texts from 102012 to 102014 and from 102015 to 102017 follow the same order in
		/// both runs: a day label, a weekday label, then an hour label.
		/// </summary>
		c_at_date                                               = 102012, // 日別
		c_at_cc_agent                                           = 102013, // 曜日別
		c_at_agent                                              = 102014, // 時間別
		st_date                                                 = 102015, // 日付
		common_cc_agent                                         = 102016, // 曜日
		tx_agent                                                = 102017, // 時間
		LABEL_ORACLE_TITLE                                      = 103001, // Oracle
		#endregion
		/// <summary>
		/// The 104001 block carries English noted texts. 104006 and 104007 are formats with one {0}
		/// slot for a file count.
		/// </summary>
		ClassLabel_Common_Server = 104001, // Server
		MessageToUser_TargetOptions_EventLogConfiguration = 104002, // Event log configuration
		MessageToAdmin_Options_EnableLimitedEIDCollection = 104003, // Collect only the event IDs the selected log kinds need
		MessageToAdmin_Options_EnableLimitedEIDCollection_Help = 104004, // When checked, only events with the event IDs of the selected log kinds are collected.
		MessageToUser_TargetOptions_EventLogExportFormat = 104005, // Event log export format
		INFO_05_5002_EncqueingTargets64xIIIoObRecordsInLogFile_longsize_02xIIIS = 104006, // Enqueuing targets ({0} files)
		CollectTask圧縮中row = 104007, // Compressing ({0} files)
		/// <summary>
		/// AuditorName_Windows and the two check entries at 104008 to 104010 are the last members,
		/// so the next free number in this block is 104011.
		/// </summary>
		AuditorName_Windows = 104008, // Windows audit settings
		Check_Event_Log = 104009, // Event log settings
		Check_Audit_Policy = 104010, // Audit policy settings
	}

	/// <summary>
	/// Declares the three ToString overloads. Any class meets the parameterless one through
	/// object.ToString. The two-argument one has the same signature as IFormattable.ToString, so
	/// one public method can implement both interfaces.
	/// </summary>
	public interface IAppText{
		/// <summary>
		/// インスタンスを文字列に変換します。
		/// </summary>
		/// <returns>This instance formatted as a string.</returns>
		string ToString();

		/// <summary>
		/// 指定した書式情報を使用して、インスタンスを文字列表現に変換します。
		/// </summary>
		/// <param name="formatProvider">
		/// 呼び出し元に固有な形式情報を提供する System.IFormatProvider。
		/// </param>
		/// <returns>
		/// formatProvider で定義される書式による、このインスタンスの値の String 表現。
		/// </returns>
		string ToString(IFormatProvider formatProvider);

		/// <summary>
		/// 指定した書式および culture 固有の形式情報を使用して、このインスタンスの値を相当する String
		/// 形式に変換します。
		/// </summary>
		/// <param name="format">書式規則を定義する書式指定文字列。</param>
		/// <param name="formatProvider">呼び出し元に固有な形式情報を提供する IFormatProvider。</param>
		/// <returns>このインスタンスの値の文字列形式。</returns>
		string ToString(string format, IFormatProvider formatProvider);
	}
}
