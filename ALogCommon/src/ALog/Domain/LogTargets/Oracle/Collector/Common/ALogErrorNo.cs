/*
 * Result codes for the Oracle collector. Zero and one are success or match and end states, 3001 to
 * 3020 are errors, and 5001 and 5002 are used-byte cautions.
 */
namespace ALog.Domain.LogTargets.Oracle.Collector.Common
{
    public enum ALogErrorNo : uint
    {
        /* Message Level EMRG code */
        RET_OK =            0,
        /// <summary>
        /// RET_MATCH shares 0 with RET_OK, so the two compare equal and cannot be separate case
        /// labels in one switch.
        /// </summary>
        RET_MATCH =         0,

        RET_UNMATCH =       1,
        /// <summary>
        /// RET_EOF shares 1 with RET_UNMATCH, so ToString on that value may print either name.
        /// </summary>
        RET_EOF =           1,

        /// <summary>
        /// Each error from 3001 to 3020 matches an OraGetConst LM_ERROR code by its last four
        /// digits; for example, 3001 pairs with 1023001.
        /// </summary>
        RET_XML_ERR =       3001,
        RET_PASS_DECODE_ERR = 3002,
        RET_PARAM_ERR =     3003,
        RET_DIR_NOTEXIST =  3004,

        RET_DBCONN_ERR = 3005,
        RET_ALLOC_ERR = 3006,
        RET_FILECOPY_ERR = 3007,

        RET_CREATEDIR_ERR = 3009,
        RET_CREATEFILE_ERR = 3010,
        RET_SUBMIT_ERR = 3011,

        RET_REMOVE_ERR = 3012,
        RET_RENAME_ERR = 3013,

        RET_READDIR_ERR = 3014,
        RET_READFILE_ERR = 3015,
        RET_WRITEFILE_ERR = 3016,

        RET_MAXOVER_CUTERR = 3017,
        RET_SYSTEM_ERR = 3018,
        RET_CONFIGFILE_ERR = 3019,
        RET_FTPCOMMAND_ERR = 3020,

#pragma warning restore 1591
        /* Caution */
        RET_YELLOW_USED_BYTE_CAUTION = 5001,    /* Det# 5001 */
        RET_RED_USED_BYTE_CAUTION = 5002,       /* Det# 5002 */
#pragma warning restore 1591
    }
}
