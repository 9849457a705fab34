namespace ALog.Infrastructure.DataProvider.Foundation.Groonga
{
	/// <summary>
	/// GroongaテーブルのColumn設定のフラグ定義。
	/// ソースはgroongaライブラリの使用順に定義。
	/// </summary>
	public enum Grn_Column_Flags
	{
		/// <summary>
		/// カラム
		/// </summary>
		COLUMN_SCALAR = 0X00,
		/// <summary>
		/// リスト
		/// </summary>
		COLUMN_VECTOR = 0X01,
		/// <summary>
		/// インデックス
		/// </summary>
		COLUMN_INDEX = 0X02,
		/// <summary>
		/// Zip圧縮
		/// </summary>
		COMPRESS_ZLIB = 0X03,
		/// <summary>
		/// LZO圧縮
		/// </summary>
		COMPRESS_LZO = 0X04,
		/// <summary>
		/// セクション
		/// </summary>
		WITH_SECTION = 0X05,
		/// <summary>
		/// 重み付け
		/// </summary>
		WITH_WEIGHT = 0X06,
		/// <summary>
		/// 位置情報付き
		/// </summary>
		WITH_POSITION = 0X07,
		/// <summary>
		/// インデックスを小さく
		/// </summary>
		INDEX_SMALL = 0X08,
		/// <summary>
		/// インデックスを中くらい
		/// </summary>
		INDEX_MEDIUM = 0X09,
		/// <summary>
		/// インデックスを大きく
		/// </summary>
		INDEX_LARGE = 0X0A,
	}
}
