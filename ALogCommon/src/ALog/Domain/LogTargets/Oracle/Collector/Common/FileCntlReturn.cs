/*
 * File control status codes: zero is success and -1 a generic failure. Values 10 to 16 name the
 * specific open, read, write, rename, directory or remove failure.
 */
namespace ALog.Domain.LogTargets.Oracle.Collector.Common
{
    public enum FileCntlReturn : int
    {
        FileCntlReturn_OK = 0,

        FileCntlReturn_NG = -1,
        FileCntlReturn_INFILE_OPEN_ERR = 10,
        FileCntlReturn_OUTFILE_OPEN_ERR = 11,
        FileCntlReturn_READ_ERR =  12,
        FileCntlReturn_WRITE_ERR =  13,
        FileCntlReturn_RENAME_ERR = 14,
        FileCntlReturn_OPENDIR_ERR = 15,
        FileCntlReturn_REMOVE_ERR = 16,
    }
}
