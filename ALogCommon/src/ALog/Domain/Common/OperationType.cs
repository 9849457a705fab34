/*
 * Numbers every logged operation kind and gives each one three attributes. DisplayName is its
 * shown text, DisplayOrder is its place in ordered lists, and ProductType names the target server
 * types that produce it. By value, the file-server kinds come first, then Windows and Linux
 * session, admin and print kinds, then the database kinds for SQL Server and Oracle, then the
 * Linux EXEC and SYSLOG kinds, with MOVE and COPY last. Display order mostly follows the numeric
 * value, but the two part where MOVE and COPY are placed among the file operations.
 */
namespace ALog.Domain.Common {

    /// <summary>
    /// Every value is explicit, and the values run 0 to 38 without a gap, so each number maps to
    /// exactly one kind. Failure kinds sit a fixed step from their success kinds. READ to DELETE
    /// are 0–3 and their failures are 4–7, so DELETE (3) pairs with DELETE_Failure (7). DB_SELECT
    /// to DB_UPDATE are 18–21 and their failures are 22–25. DisplayName turns an underscore into a
    /// hyphen only before Failure and in P-ACCESS, so DB_SELECT_Failure shows as DB_SELECT-Failure.
    /// </summary>
    public enum OperationType {

        /// <summary>
        /// 参照
        /// </summary>
        [DisplayName("READ"), DisplayOrder(0)]
        [ProductType(TargetServerType.Windows, 
            TargetServerType.NetApp, TargetServerType.Emc, TargetServerType.Isilon,
            TargetServerType.Linux, TargetServerType.Smash
            )]
        READ = 0,

        /// <summary>
        /// 書き込み
        /// </summary>
        [DisplayName("WRITE"), DisplayOrder(1)]
        [ProductType(TargetServerType.Windows,
            TargetServerType.NetApp, TargetServerType.Emc, TargetServerType.Isilon,
            TargetServerType.Linux, TargetServerType.Smash
            )]
        WRITE = 1,

        /// <summary>
        /// リネーム
        /// </summary>
        [DisplayName("RENAME"), DisplayOrder(2)]
        [ProductType(TargetServerType.Windows,
            TargetServerType.NetApp, TargetServerType.Emc, TargetServerType.Isilon,
            TargetServerType.Linux, TargetServerType.Smash
            )]
        RENAME = 2,

        /// <summary>
        /// DELETE lists the same six server types as READ, WRITE and RENAME: Windows, NetApp, Emc,
        /// Isilon, Linux and Smash. Its DisplayOrder 3 is followed by MOVE (4) and COPY (5), not by
        /// READ_Failure, which has value 4 but order 6.
        /// </summary>
        [DisplayName("DELETE"), DisplayOrder(3)]
        [ProductType(TargetServerType.Windows,
            TargetServerType.NetApp, TargetServerType.Emc, TargetServerType.Isilon,
            TargetServerType.Linux, TargetServerType.Smash
            )]
        DELETE = 3,

        /// <summary>
        /// 参照・失敗
        /// </summary>
        [DisplayName("READ-Failure"), DisplayOrder(6)]
        [ProductType(TargetServerType.Windows,
            TargetServerType.NetApp, TargetServerType.Emc, TargetServerType.Isilon,
            TargetServerType.Linux, TargetServerType.Smash
            )]
        READ_Failure = 4,

        /// <summary>
        /// 書き込み・失敗
        /// </summary>
        [DisplayName("WRITE-Failure"), DisplayOrder(7)]
        [ProductType(TargetServerType.Windows,
            TargetServerType.NetApp, TargetServerType.Emc, TargetServerType.Isilon,
            TargetServerType.Linux, TargetServerType.Smash
            )]
        WRITE_Failure = 5,

        /// <summary>
        /// リネーム・失敗
        /// </summary>
        [DisplayName("RENAME-Failure"), DisplayOrder(8)]
        [ProductType(TargetServerType.Windows,
            TargetServerType.Emc, TargetServerType.Isilon, TargetServerType.Linux, TargetServerType.Smash
            )]
        RENAME_Failure = 6,

        /// <summary>
        /// DELETE_Failure keeps all six file-server types, while RENAME_Failure above drops NetApp.
        /// Below, P_ACCESS drops Smash, and P_ACCESS_Failure narrows to Windows, Emc and Linux. A
        /// success kind and its failure kind can therefore list different servers, so each member's
        /// list has to be read on its own.
        /// </summary>
        [DisplayName("DELETE-Failure"), DisplayOrder(9)]
        [ProductType(TargetServerType.Windows,
            TargetServerType.NetApp, TargetServerType.Emc, TargetServerType.Isilon,
            TargetServerType.Linux, TargetServerType.Smash
            )]
        DELETE_Failure = 7,
        /// <summary>
        /// アクセス破棄
        /// </summary>
        [DisplayName("P-ACCESS"), DisplayOrder(10)]
        [ProductType(TargetServerType.Windows,
            TargetServerType.NetApp, TargetServerType.Emc, TargetServerType.Isilon,
            TargetServerType.Linux
            )]
        P_ACCESS = 8,

        /// <summary>
        /// アクセス破棄・失敗
        /// </summary>
        [DisplayName("P-ACCESS-Failure"), DisplayOrder(11)]
        [ProductType(TargetServerType.Windows,
            TargetServerType.Emc, TargetServerType.Linux
            )]
        P_ACCESS_Failure = 9,


        /// <summary>
        /// ログオン
        /// </summary>
        [DisplayName("LOGON"), DisplayOrder(12)]
        [ProductType(TargetServerType.Windows, TargetServerType.Linux)]
        LOGON = 10,

        /// <summary>
        /// ログオン・失敗
        /// </summary>
        [DisplayName("LOGON-Failure"), DisplayOrder(13)]
        [ProductType(TargetServerType.Windows, TargetServerType.Linux)]
        LOGON_Failure = 11,

        /// <summary>
        /// Windowsのみ
        /// </summary>
        [DisplayName("CREATE"), DisplayOrder(14)]
        [ProductType(TargetServerType.Windows)]
        CREATE = 12,
        /// <summary>
        /// Windowsのみ
        /// </summary>
        [DisplayName("EXIT"), DisplayOrder(15)]
        [ProductType(TargetServerType.Windows)]
        EXIT = 13,

        /// <summary>
        /// 管理
        /// </summary>
        [DisplayName("ADMIN"), DisplayOrder(16)]
        [ProductType(TargetServerType.Windows)]
        ADMIN = 14,

        /// <summary>
        /// 管理・失敗
        /// </summary>
        [DisplayName("ADMIN-Failure"), DisplayOrder(17)]
        [ProductType(TargetServerType.Windows)]
        ADMIN_Failure = 15,

        /// <summary>
        /// ログオフ
        /// </summary>
        [DisplayName("LOGOFF"), DisplayOrder(18)]
        [ProductType(TargetServerType.Windows, TargetServerType.Linux)]
        LOGOFF = 16,
        /// <summary>
        /// Windowsのみ
        /// </summary>
        [DisplayName("PRINT"), DisplayOrder(19)]
        [ProductType(TargetServerType.Windows)]
        PRINT = 17,

        /// <summary>
        /// SQLTrace
        /// </summary>
        [DisplayName("DB_SELECT"), DisplayOrder(20)]
        [ProductType(TargetServerType.SqlServer, TargetServerType.Oracle)]
        DB_SELECT = 18,

        /// <summary>
        /// データベースのレコード削除
        /// </summary>
        [DisplayName("DB_DELETE"), DisplayOrder(21)]
        [ProductType(TargetServerType.SqlServer, TargetServerType.Oracle)]
        DB_DELETE = 19,

        /// <summary>
        /// データベースのレコード登録
        /// </summary>
        [DisplayName("DB_INSERT"), DisplayOrder(22)]
        [ProductType(TargetServerType.SqlServer, TargetServerType.Oracle)]
        DB_INSERT = 20,

        /// <summary>
        /// データベースのレコード更新
        /// </summary>
        [DisplayName("DB_UPDATE"), DisplayOrder(23)]
        [ProductType(TargetServerType.SqlServer, TargetServerType.Oracle)]
        DB_UPDATE = 21,

        /// <summary>
        /// データベースのレコード参照・失敗
        /// </summary>
        [DisplayName("DB_SELECT-Failure"), DisplayOrder(24)]
        [ProductType(TargetServerType.SqlServer, TargetServerType.Oracle)]
        DB_SELECT_Failure = 22,

        /// <summary>
        /// データベースのレコード削除・失敗
        /// </summary>
        [DisplayName("DB_DELETE-Failure"), DisplayOrder(25)]
        [ProductType(TargetServerType.SqlServer, TargetServerType.Oracle)]
        DB_DELETE_Failure = 23,

        /// <summary>
        /// データベースのレコード登録・失敗
        /// </summary>
        [DisplayName("DB_INSERT-Failure"), DisplayOrder(26)]
        [ProductType(TargetServerType.SqlServer, TargetServerType.Oracle)]
        DB_INSERT_Failure = 24,

        /// <summary>
        /// データベースのレコード更新・失敗
        /// </summary>
        [DisplayName("DB_UPDATE-Failure"), DisplayOrder(27)]
        [ProductType(TargetServerType.SqlServer, TargetServerType.Oracle)]
        DB_UPDATE_Failure = 25,

        /// <summary>
        /// データベースのログオン
        /// </summary>
        [DisplayName("DB_LOGON"), DisplayOrder(28)]
        [ProductType(TargetServerType.SqlServer, TargetServerType.Oracle)]
        DB_LOGON = 26,

        /// <summary>
        /// データベースのログオン・失敗
        /// </summary>
        [DisplayName("DB_LOGON-Failure"), DisplayOrder(29)]
        [ProductType(TargetServerType.SqlServer, TargetServerType.Oracle)]
        DB_LOGON_Failure = 27,

        /// <summary>
        /// データベースのログオフ
        /// </summary>
        [DisplayName("DB_LOGOFF"), DisplayOrder(30)]
        [ProductType(TargetServerType.SqlServer, TargetServerType.Oracle)]
        DB_LOGOFF = 28,

        /// <summary>
        /// データベースの管理操作
        /// </summary>
        [DisplayName("DB_ADMIN"), DisplayOrder(31)]
        [ProductType(TargetServerType.SqlServer, TargetServerType.Oracle)]
        DB_ADMIN = 29,

        /// <summary>
        /// データベースの管理操作・失敗
        /// </summary>
        [DisplayName("DB_ADMIN-Failure"), DisplayOrder(32)]
        [ProductType(TargetServerType.SqlServer, TargetServerType.Oracle)]
        DB_ADMIN_Failure = 30,

        /// <summary>
        /// データベースのRawSQL
        /// </summary>
        [DisplayName("DB_RAWSQL"), DisplayOrder(33)]
        [ProductType(TargetServerType.SqlServer, TargetServerType.Oracle)]
        DB_RAWSQL = 31,
        /// <summary>
        /// データベースのRawSQL・失敗
        /// </summary>
        [DisplayName("DB_RAWSQL-Failure"), DisplayOrder(34)]
        [ProductType(TargetServerType.SqlServer, TargetServerType.Oracle)]
        DB_RAWSQL_Failure = 32,

        /// <summary>
        /// データベースのsysdba権限での操作
        /// </summary>
        [DisplayName("DB_SYSDBA"), DisplayOrder(35)]
        [ProductType(TargetServerType.Oracle)]
        DB_SYSDBA = 33,

        /// <summary>
        /// Unix実行
        /// </summary>
        [DisplayName("EXEC"), DisplayOrder(36)]
        [ProductType(TargetServerType.Linux)]
        EXEC = 34,
        /// <summary>
        /// Unix実行・失敗
        /// </summary>
        [DisplayName("EXEC-Failure"), DisplayOrder(37)]
        [ProductType(TargetServerType.Linux)]
        EXEC_Failure = 35,

        /// <summary>
        /// SYSLOG
        /// </summary>
        [DisplayName("SYSLOG"), DisplayOrder(38)]
        [ProductType(TargetServerType.Linux)]
        SYSLOG = 36,




        /// <summary>
        /// MOVE has value 37, after SYSLOG (36), but DisplayOrder 4. That puts it between DELETE
        /// (3) and COPY (5), ahead of READ-Failure (6), when kinds are ordered by that attribute.
        /// It applies to Windows, NetApp, Isilon and Smash, but not to Emc or Linux. Because every
        /// value is explicit, a further member needs the next free number, 39.
        /// </summary>
        [DisplayName("MOVE"), DisplayOrder(4)]
        [ProductType(TargetServerType.Windows, TargetServerType.NetApp, TargetServerType.Isilon,
            TargetServerType.Smash
            )]
        MOVE = 37,


        /// <summary>
        /// COPY has value 38 and DisplayOrder 5, and only Windows and Smash produce it. DB_SYSDBA
        /// (33) is the only database kind limited to Oracle; every other DB_ kind lists both SQL
        /// Server and Oracle. No member names Undefined, Any or WorkTime in its ProductType list,
        /// so those server types have no operation kinds here.
        /// </summary>
        [DisplayName("COPY"), DisplayOrder(5)]
        [ProductType(TargetServerType.Windows, TargetServerType.Smash)]
        COPY = 38,
    }
}
