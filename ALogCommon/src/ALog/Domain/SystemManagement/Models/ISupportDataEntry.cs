using System;

namespace ALog.Domain.SystemManagement.Models
{
    /// <summary>
    /// エージェントサポート情報を構成する
    /// 個別情報の仕様
    /// </summary>
    public interface ISupportDataEntry
    {
        /// <summary>
        /// サポート情報に含まれる個別項目のディレクトリパスを取得します。
        /// </summary>
        string FilePathInArchive { get; }

        /// <summary>
        /// サポート情報に含まれる個別項目の優先度を取得します
        /// </summary>
        int Priority { get; }

        /// <summary>個別項目の最終更新タイムスタンプ情報</summary>
        DateTime LastModified { get; }

        /// <summary>
        /// サポート情報に含まれる個別項目のファイル長を取得します。
        /// UTF-8エンコードを施したデータの場合はバイト単位の長さになる事に注意してください。
        /// </summary>
        int Length { get; }
        /// <summary>
        /// サポート情報に含まれる個別項目のバイトデータを取得します。
        /// </summary>
        byte[] GetDataBytes();
    }
}
