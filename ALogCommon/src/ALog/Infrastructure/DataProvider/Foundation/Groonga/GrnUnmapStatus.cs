namespace ALog.Infrastructure.DataProvider.Foundation.Groonga
{
	/// <summary>
	/// ESEのアンマップステータスを定義。
	/// ソースはgroongaライブラリの使用順に定義。
	/// </summary>
	public enum GrnUnmapStatus
	{
		/// <summary>
		/// アンマップはなし
		/// </summary>
		no,
		/// <summary>
		/// アンマッピング中
		/// </summary>
		cleaning,
	}
}
