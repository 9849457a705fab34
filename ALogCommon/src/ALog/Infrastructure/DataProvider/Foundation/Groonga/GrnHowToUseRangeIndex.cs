namespace ALog.Infrastructure.DataProvider.Foundation.Groonga
{
	/// <summary>
	/// 範囲限定インデックス使用の指定を定義。
	/// ※Long型指定時のみ有効。デフォルトはauto。
	/// </summary>
	public enum GrnHowToUseRangeIndex
	{
		/// <summary>
		/// 指定範囲が短い時のみ使用
		/// </summary>
		auto,
		/// <summary>
		/// 常に使用する
		/// </summary>
		always,
		/// <summary>
		/// 常に使用しない
		/// </summary>
		never,
	}
}
