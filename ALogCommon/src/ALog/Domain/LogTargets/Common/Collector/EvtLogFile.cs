/*
 * Reads an EVT-format event log file by hand. The fixed header is copied into Header, then records
 * are walked in file order and the last one parsed is left in LastReadBody. Both structs are
 * filled by pinning a byte array and marshaling it with PtrToStructure, so their field order and
 * packing must match the file layout byte for byte. The file is opened with no sharing, so other
 * opens of it fail while Read runs.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using ALog.Domain.Common.Utilities;

namespace ALog.Domain.LogTargets.Common.Collector
{
    /// <remarks>
    /// http://msdn.microsoft.com/en-us/library/aa363646(v=vs.85).aspx
    /// Evtをパース出来なかったため自分でImplement。
    /// 連続した２つの） <see cref="EVENTLOGHEADER"/> を使用して最初の <see cref="EVENTLOGHEADER.Signature"/> を調べることでEVTログファイルかを判定する。
    /// 最初の記録の読み込み位置はヘッダの終端の記録の最後の部位4バイト(<see cref="EVENTLOGHEADER.Size"/>と同じ)から開始することで読み込める。
    /// </remarks>
    public class EvtLogFile
    {
        [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
        public struct EVENTLOGHEADER
        {
            /// <summary>
            /// ヘッダーのサイズ。ファイルの末尾の情報に対して利用される
            /// </summary>
            public Int32 Size;

            /// <summary>
            /// 常に54664C66。ファイルの末尾の情報に格納されているSignatureを使用して先頭のヘッダかどうかを判定する
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] Signature;

            /// <summary>
            /// やっている人が少なく解説があまり見つからない。0x1と表示されていたからとりあえず拾う
            /// </summary>
            public Int32 MajorVersion;

            /// <summary>
            /// やっている人が少なく解説があまり見つからない。0x1と表示されていたからとりあえず拾う
            /// </summary>
            public Int32 MinorVersion;

            /// <summary>
            /// ヘッダーのサイズ。先頭のヘッダーに対して利用する。
            /// </summary>
            public Int32 StartOffset;

            /// <summary>
            /// EOF
            /// </summary>
            public Int32 EndOffset;

            /// <summary>
            /// 最後に記録したイベントレコード番号
            /// </summary>
            public Int32 CurrentRecordNumber;

            /// <summary>
            /// 最も古いイベントレコードの番号
            /// </summary>
            public Int32 OldestRecordNumber;

            /// <summary>
            /// マニュアルにはMaxLog。ファイルサイズの単位
            /// </summary>
            public Int32 MaxSize;

            /// <summary>
            /// Taken straight from the header bytes. The enum values are distinct bits, so one
            /// stored value can carry several of them.
            /// </summary>
            public EvtFileFlag FileFlag;

            /// <summary>
            /// イベントログの保存ポリシー
            /// </summary>
            public Int32 Retention;

            /// <summary>
            /// ファイルの先頭からヘッダーサイズのオフセットを足してヘッダーサイズを減らしたアドレス
            /// </summary>
            public Int32 EndHeaderSize;
        }

        public EVENTLOGHEADER Header;

        /// <summary>
        /// イベントログのファイルに記録されている情報のうち、イベントログの情報のみ
        /// </summary>
        /// <remarks>
        /// http://msdn.microsoft.com/en-us/library/aa363646(v=vs.85).aspx
        /// 実際のサイズが取得できるまで動的に配列のサイズが不定
        /// </remarks>
        public struct EVENTLOGRECORD
        {
            /// <summary>
            /// Starts at the record signature because Read consumes the record's leading length
            /// before marshaling. The variable-length strings and data after ReservedFlags are not
            /// mapped.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] Signature;
            public Int32 RecordNumber;
            public Int32 TimeGenerated;
            public Int32 TimeWritten;
            public Int32 EventID;
            public Int16 EventType;
            public Int16 NumStrings;
            public Int16 ReservedFlags;
        }

        public EVENTLOGRECORD LastReadBody;

        public enum EvtFileFlag
        {
            HeaderDirty = 0x0001,
            HeaderWrapped = 0x0002,
            LogFullWritten = 0x0004,
            ArchiveSet = 0x0008,
        }

        public void Read(String path)
        {
            using (FileStream stream = FileUtil.Open(path, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.None))
            using (BinaryReader reader = new BinaryReader(stream))
            {
                //Read Header
                Int32 size = Marshal.SizeOf(typeof(EVENTLOGHEADER));
                // Marshal.SizeOf counts the 4-byte signature array inline, so exactly the header's
                // marshaled size is taken from the start of the file.
                Byte[] headerBytes = reader.ReadBytes(size);
                // Pinning keeps the byte array from moving while PtrToStructure reads through its
                // address, and the handle is freed right after the copy.
                GCHandle gcHandle1 = GCHandle.Alloc(headerBytes, GCHandleType.Pinned);
                Header = (EVENTLOGHEADER)Marshal.PtrToStructure(gcHandle1.AddrOfPinnedObject(), typeof(EVENTLOGHEADER));
                gcHandle1.Free();

                // Each record is a block whose leading Int32 length counts itself, hence the 4
                // bytes subtracted. The loop runs CurrentRecordNumber - 2 times, and each pass
                // overwrites LastReadBody; for example, CurrentRecordNumber 5 runs passes 1 to 3.
                for (Int32 i = 1; i < Header.CurrentRecordNumber - 1; ++i)
                {
                    // 読み込み先へシーク
                    Int32 recSize = reader.ReadInt32() - 4;
                    Byte[] bodyBytes = reader.ReadBytes(recSize);

                    GCHandle gcHandle2 = GCHandle.Alloc(bodyBytes, GCHandleType.Pinned);
                    LastReadBody = (EVENTLOGRECORD)Marshal.PtrToStructure(gcHandle2.AddrOfPinnedObject(), typeof(EVENTLOGRECORD));
                    gcHandle2.Free();
                }

                // One more record is read the same way after the loop, so with CurrentRecordNumber
                // 5 the fourth record ends up in LastReadBody.
                Int32 recSize2 = reader.ReadInt32();
                Byte[] bodyBytes2 = reader.ReadBytes(recSize2 - 4);
                GCHandle gcHandle3 = GCHandle.Alloc(bodyBytes2, GCHandleType.Pinned);
                LastReadBody = (EVENTLOGRECORD)Marshal.PtrToStructure(gcHandle3.AddrOfPinnedObject(), typeof(EVENTLOGRECORD));
                gcHandle3.Free();
            }
        }
    }
}
