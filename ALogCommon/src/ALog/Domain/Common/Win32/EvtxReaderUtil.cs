/*
 * Reads raw classic event log records through ReadEventLog into a caller-supplied byte array,
 * either one record by number or a sequential block. Both methods return 0 on success or a Win32
 * error code, and they may swap in a new array through the ref parameter, so the caller must use
 * the returned buffer together with the reported byte count, for example in EventLogBuffer.
 */
using System.Runtime.InteropServices;
using ALog.Domain.Common.Utilities;
using static ALog.Domain.Common.Win32.EventLogAPI;

namespace ALog.Domain.Common.Win32
{
    public static class EvtxReaderUtil
    {
        public static int ReadLineBySeek(EvtLogHandle handle, uint currentRecordNumber, ref byte[] buffer, out int readBytes)
        {
            var bufferSize = buffer.Length;

            int dwMinimumBytesToRead;
            //一行分の情報を取得
            if (!ReadEventLog(handle, EventLogReadFlag.EVENTLOG_SEEK_READ | EventLogReadFlag.EVENTLOG_FORWARDS_READ, currentRecordNumber, buffer, 0, out readBytes, out dwMinimumBytesToRead))
            {
                int error = Marshal.GetLastWin32Error();

                //バッファのサイズが足りない場合はサイズ変更してリトライ
                if (error != NativeDefine.ERROR_INSUFFICIENT_BUFFER)
                    return error;
            }

            while (true)
            {
                if(ReadEventLog(handle,
                            EventLogReadFlag.EVENTLOG_SEEK_READ | EventLogReadFlag.EVENTLOG_FORWARDS_READ,
                            currentRecordNumber,
                            buffer,
                            (uint)buffer.Length, out readBytes, out dwMinimumBytesToRead))
                {
                    break;
                }

                {
                    var error = Marshal.GetLastWin32Error();

                    //バッファのサイズが足りない場合はサイズ変更してリトライ
                    if (error != NativeDefine.ERROR_INSUFFICIENT_BUFFER)
                        return error;

                    //サイズの拡張の上限チェック
                    if (dwMinimumBytesToRead >= bufferSize)
                        return -1;

                    buffer = new byte[dwMinimumBytesToRead];
                }
            }
            return 0;
        }


        public static int ReadBlockByForward(EvtLogHandle handle, ref byte[] buffer, out int readByte)
        {
            return ReadBlockBySequential(handle, ref buffer, out readByte, EventLogReadFlag.EVENTLOG_SEQUENTIAL_READ | EventLogReadFlag.EVENTLOG_FORWARDS_READ);
        }

        // 逐次読み出し
        public static int ReadBlockBySequential(EvtLogHandle handle, ref byte[] buffer, out int readByte, EventLogReadFlag flag)
        {
            while (true)
            {

                //残りのイベントログ
                int dwMinimumBytesToRead;
                //イベントログ取得
                if (!ReadEventLog(handle, flag, 0, buffer, (uint)buffer.Length, out readByte, out dwMinimumBytesToRead))
                {
                    //DoneはERROR_HANDLE_EOFとして返ってくる
                    int error = Marshal.GetLastWin32Error();

                    //予想サイズ分の領域が必要だった場合は、（再初期化してから）再トライ
                    if (error == NativeDefine.ERROR_INSUFFICIENT_BUFFER)
                    {
                        // Replaces the array with one of exactly the reported size and retries;
                        // the caller sees the new array through ref.
                        buffer = new byte[dwMinimumBytesToRead];
                        continue;
                    }

                    return error;
                }
                return 0;
            }
        }
    }


}
