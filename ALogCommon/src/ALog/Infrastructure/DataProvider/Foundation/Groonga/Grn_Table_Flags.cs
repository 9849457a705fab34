namespace ALog.Infrastructure.DataProvider.Foundation.Groonga
{
	/// <summary>
	/// Groongaテーブルのフラグの定義。
	/// ソースはgroongaライブラリの使用順に定義。
	/// </summary>
	public enum Grn_Table_Flags
	{
		/// <summary>
		/// キー無し
		/// </summary>
		TABLE_NO_KEY = 0X00,
		/// <summary>
		/// ハッシュ形式のキー
		/// </summary>
		TABLE_HASH_KEY = 0X01,
		/// <summary>
		/// PATRICIA木形式のキー
		/// </summary>
		TABLE_PAT_KEY = 0X02,
		/// <summary>
		/// DAT木形式のキー
		/// </summary>
		TABLE_DAT_KEY = 0X03,
		/// <summary>
		/// SIS付きのキー
		/// </summary>
		KEY_WITH_SIS = 0X04,
		/// <summary>
		/// 大きなキー
		/// </summary>
		KEY_LARGE = 0X05,
	}
}
