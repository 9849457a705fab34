/*
 * Checks that an FTP or SFTP server answers before it is used, picking FtpSt or SftpSt from
 * FtpType. Any exception that escapes the retry helper is wrapped in ALogUseCaseException with
 * MessageID.FtpConnectionCheckFailed. RETRY_MAX also bounds the retry loops in FtpClient.
 */
using ALog.Domain.Common.Utilities;
using System;

namespace ALog.Domain.Common.FtpRequest
{
    public static class FtpClientSt
    {
        public const int RETRY_MAX = 5;

        public static void CheckAlive(string Server, string PortNo, string Path,
                                        string User, string PW, FtpConnectionType FtpType, IInternalLog logger)
        {
            int RetryCnt = 0;
            if (FtpType == FtpConnectionType.FTP)
            {
                try
                {
                    // The probe is handed to Retry.Do with a 2-second interval and RETRY_MAX as
                    // the limit. RetryCnt grows only after a probe returns without throwing, so
                    // the logged count follows a successful probe.
                    Retry.Do(
                    action: () =>
                    {
                        FtpSt.CheckAlive(Server, PortNo, Path, User, PW, logger);
                        RetryCnt++;
                        logger.Info("FTP retry. CheckAlive. RetryCnt = {0}. ", RetryCnt);
                    },
                    retryInterval: TimeSpan.FromSeconds(2),
                    maxRetries: RETRY_MAX);
                }
                catch (Exception ex)
                {
                    throw new ALogUseCaseException(MessageID.FtpConnectionCheckFailed, ex);
                }
            }
            else
            {
                try
                {
                    Retry.Do(
                    action: () =>
                    {
                        // The SFTP probe gets only server, port and path, with no user or
                        // password.
                        SftpSt.CheckAlive(Server, PortNo, Path, logger);
                        RetryCnt++;
                        logger.Info("SFTP retry. CheckAlive. RetryCnt = {0}. ", RetryCnt);
                    },
                    retryInterval: TimeSpan.FromSeconds(2),
                    maxRetries: RETRY_MAX);
                }
                catch (Exception ex)
                {
                    throw new ALogUseCaseException(MessageID.FtpConnectionCheckFailed, ex);
                }
            }
        }
    }
}
