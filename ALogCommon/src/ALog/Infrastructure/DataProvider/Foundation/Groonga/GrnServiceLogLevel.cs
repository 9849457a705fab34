namespace ALog.Infrastructure.DataProvider.Foundation.Groonga
{
	/// <summary>
	/// groongaサービスのログレベルを定義。
	/// ソースはgroongaライブラリの使用順に定義。
	/// </summary>
	public enum GrnServiceLogLevel
	{
		/// <summary>
		/// 緊急
		/// </summary>
		emergency = 0,
		/// <summary>
		///　警戒
		/// </summary>
		alert = 1,
		/// <summary>
		/// 危機
		/// </summary>
		critical = 2,
		/// <summary>
		/// エラー
		/// </summary>
		error = 3,
		/// <summary>
		/// 警告
		/// </summary>
		warning = 4,
		/// <summary>
		/// 通知
		/// </summary>
		notice = 5,
		/// <summary>
		/// 情報
		/// </summary>
		info = 6,
		/// <summary>
		/// デバッグ
		/// </summary>
		debug = 7,
	}
}
