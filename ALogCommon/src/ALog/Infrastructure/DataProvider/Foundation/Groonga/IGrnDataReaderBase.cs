namespace ALog.Infrastructure.DataProvider.Foundation.Groonga
{
	/// <summary>
	/// データコンテキスト ESE に依存しない GrnDataReaderBase のインターフェース実装。
	/// </summary>
	public interface IGrnDataReaderBase
	{
		// Microsoft .NET Framework IDataReader にある HasData は実装しない。
		// HasRows と Read を使って同じ振る舞いは実装可能。データベースにアクセスしている間のみ、 IDataReader を使用する。

		// 列（フィールド）数を返す。
		int FieldCount { get; }

		// 列名を指定して値を取得。
		object this[ string name ] { get; }

		// 列インデックスを指定して値を取得。
		object this[ int i ] { get; }

		// アクセス元にnextの行を読み込ませる。
		// データベースに対して作用するので、実処理の再にアクセスする時に１回だけ利用可能。
		bool Read();

		/// <summary>
		/// 現在のカラム情報から指定したエンティティクラスを作成する。
		/// </summary>
		/// <typeparam name="TEntity">エンティティクラス</typeparam>
		/// <returns>作成したエンティティクラス</returns>
		TEntity GetEntity<TEntity>() where TEntity : class, new();
	}
}
