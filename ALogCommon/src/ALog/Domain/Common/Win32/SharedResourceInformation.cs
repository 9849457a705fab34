using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices; // for Marshal
using System.Security;
using System.Text;                    // for StringBuilder

namespace ALog.Domain.Common.Win32
{
    public static class SharedResourceInformation
    {
        // 무제한 길이를 결정하는 Value
        public const uint MAX_PREFERRED_LENGTH = 0xFFFFFFFF;


        [DllImport("Netapi32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern int NetShareEnum(
                    StringBuilder serverName, // [in] UNC server name
                    DataInformationLevel level, // [in] 데이터 레벨
                    ref IntPtr bufPtr, // [out] 배열의 포인터
                    uint prefmaxlen, // 최대 길이
                    out int entriesread, 
                    out int totalentries, 
                    ref int resume_handle); // [in/out] 처음에 0, 값은 NULL 이거나 남김 

        [DllImport("Netapi32.dll", SetLastError = true)]
        public static extern int NetApiBufferFree(IntPtr Buffer);

        /// <summary>
        /// SHARE_TYPE 열거형
        /// </summary>
        public enum SHARE_TYPE : uint
        {
            STYPE_DISKTREE = 0,
            STYPE_PRINTQ = 1,
            STYPE_DEVICE = 2,
            STYPE_IPC = 3,
            STYPE_MASK = 0xFF,
            STYPE_TEMPORARY = 0x40000000,
            STYPE_SPECIAL = 0x80000000
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct SHARE_INFO_0
        {
            public string shi0_netname;
        }

        /// <summary>
        /// Level 1 shared resource information.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct SHARE_INFO_1
        {
            /// <summary>
            /// Specifies a null-terminated string that contains the name of the shared resource.
            /// </summary>
            public string shi1_netname;

            /// <summary>
            /// Specifies the type of shared resource.
            /// </summary>
            public SHARE_TYPE shi1_type;

            /// <summary>
            /// Specifies a null-terminated string that contains a comment that describes the shared resource.
            /// </summary>
            public string shi1_remark;

            /// <summary>
            /// Creates a new SHARE_INFO_1 structure.
            /// </summary>
            /// <param name="sharename">Sharename.</param>
            /// <param name="sharetype">Share type.</param>
            /// <param name="remark">Remark.</param>
            public SHARE_INFO_1(string sharename, SHARE_TYPE sharetype, string remark)
            {
                this.shi1_netname = sharename;
                this.shi1_type = sharetype;
                this.shi1_remark = remark;
            }

            /// <summary>
            /// Returns the name of the shared resource.
            /// </summary>
            /// <returns>Name of the shared resource.</returns>
            public override string ToString()
            {
                return shi1_netname;
            }
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct SHARE_INFO_2
        {
            public string shi2_netname;         // 공유폴더 이름
            public SHARE_TYPE shi2_type;           // 공유폴더 타입
            public string shi2_remark;          // 공유 폴더에 대한 부가 설명
            public uint shi2_permissions;    // 보안 모드에 따른 공유폴더 사용권한
            public uint shi2_max_uses;       // 최대 연결 가능 사용자 수
            public uint shi2_current_uses;   // 현재 연결된 사용자 수
            public string shi2_path;            // 공유폴더로 설정한 폴더 경로
            public string shi2_passwd;          // 공유폴더 접근 패스워드

            public SHARE_INFO_2(
                string netname,
                SHARE_TYPE type,
                string remark,
                uint permissions,
                uint max_uses,
                uint current_uses,
                string path,
                string passwd
                )
            {
                this.shi2_netname = netname;
                this.shi2_type = type;
                this.shi2_remark = remark;
                this.shi2_permissions = permissions;
                this.shi2_max_uses = max_uses;
                this.shi2_current_uses = current_uses;
                this.shi2_path = path;
                this.shi2_passwd = passwd;
            }

            public override string ToString()
            {
                return string.Format("shi2_netname:{0}, shi2_type:{1}, shi2_remark:{2}, shi2_permission:{3}, shi2_max_uses:{4}, shi2_current_uses:{5}, shi2_path:{6}",
                    this.shi2_netname,
                    this.shi2_type,
                    this.shi2_remark,
                    this.shi2_permissions,
                    this.shi2_max_uses,
                    this.shi2_current_uses,
                    this.shi2_path);
            }
        }


        public enum DataInformationLevel
        {
            Level0 = 0,
            Level1 = 1,
            Level2 = 2,
            Level502 = 502
        }

        public static IEnumerable<SHARE_INFO_0> EnumerateShareInfo0(string serverName)
        {
            return GetNetShares<SHARE_INFO_0>(DataInformationLevel.Level0, serverName);
        }

        public static IEnumerable<SHARE_INFO_1> EnumerateShareInfo1(string serverName)
        {
            return GetNetShares<SHARE_INFO_1>(DataInformationLevel.Level1, serverName);
        }


        public static IEnumerable<SHARE_INFO_2> EnumerateShareInfo2(string serverName)
        {
            return GetNetShares<SHARE_INFO_2>(DataInformationLevel.Level2, serverName);
        }

        private static IEnumerable<T> GetNetShares<T>(DataInformationLevel level, string serverName) where T : struct
        {
            IntPtr bufPtr = IntPtr.Zero;

            int entriesread = 0;
            int resume_handle = 0;

            int result;
            
            do
            {
                result = GetNetShareEnumPtr(level, serverName, ref bufPtr, ref resume_handle, out entriesread);

                // 데이터 정리
                try
                {
                    foreach (T info in EnumerateShareInfos<T>(bufPtr, entriesread))
                    {
                        yield return info;
                    }
                }
                finally
                {
                    // 성공적으로 데이터를 가져오면 상황과 상관없이 무조건 버퍼 할당 해제 수행
                    NetApiBufferFree(bufPtr);
                }
            }
            while (result == 234/*ERROR_MORE_DATA*/);

            yield break;
        }

        private static int GetNetShareEnumPtr(DataInformationLevel level, string serverName, ref IntPtr bufPtr, ref int resume_handle, out int entriesread)
        {
            int totalentries;
            var serverUncName = ALog.Domain.Common.Utilities.PathUtil.GetUncServerName(serverName);

            int errorCode = NetShareEnum(new StringBuilder(serverUncName), level, ref bufPtr, MAX_PREFERRED_LENGTH, out entriesread, out totalentries, ref resume_handle);

            if (errorCode != 0 && errorCode != 234/*ERROR_MORE_DATA*/)
            {
                /*ERROR_MORE_DATA (234)
                More entries are available. Specify a large enough buffer to receive all entries.*/
                throw new Win32Exception(errorCode).SetApiName(nameof(NetShareEnum));
            }

            return errorCode;
        }

        private static IEnumerable<T> EnumerateShareInfos<T>(IntPtr bufPtr, int entriesread) where T : struct
        {
            IntPtr currentPtr = bufPtr;
            int nStructSize = Marshal.SizeOf(typeof(T));

            for (int i = 0; i < entriesread; i++)
            {
                T info = (T)Marshal.PtrToStructure(currentPtr, typeof(T));
                yield return info;

                // 메모리 주소 이동
                // Windows API에서 데이터를 배열 형태로 연속해서 담아주므로
                // 구조체의 크기 만큼 메모리 주소를 shift시키면서 읽으면 됨
                currentPtr = new IntPtr(currentPtr.ToInt64() + (long)nStructSize);// 64비트 OS 대응
            }

            yield break;
        }
    }
}
