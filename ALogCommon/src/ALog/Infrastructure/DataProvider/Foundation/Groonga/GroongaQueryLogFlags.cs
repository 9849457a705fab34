namespace ALog.Infrastructure.DataProvider.Foundation.Groonga
{
	/// <summary>
	/// クエリロンのフラグ定義。
	/// ソースはgroongaライブラリの使用順に定義。
	/// </summary>
	public enum GroongaQueryLogFlags
	{
		/// <summary>
		/// サイズ
		/// </summary>
		SIZE
	}
}
