/*
 * Describes one file entry reported for a cabinet archive. The constructor splits the in-cabinet
 * name into a directory and a file name, copies the size, and converts the DOS date and time pair
 * into a DateTime by way of FILETIME and SYSTEMTIME. Equality compares Path and Name ignoring
 * case, and both operators go through Equals.
 */
using System;

namespace ALog.Domain.Common.Utilities.CabinetFile
{
    public class TFile
    {
        private DateTime m_Date;
        private String m_Name = "";
        private uint m_Size = 0;
        private String m_Path = "";

        public TFile(FILE_IN_CABINET_INFO fileInCabinetInfo)
        {
            Name = System.IO.Path.GetFileName(fileInCabinetInfo.NameInCabinet);
            // For a name with no directory part, GetDirectoryName returns an empty string, so
            // FullName then starts with the separator: "a.txt" gives Path "" and FullName
            // "\a.txt".
            Path = System.IO.Path.GetDirectoryName(fileInCabinetInfo.NameInCabinet);
            Size = fileInCabinetInfo.FileSize;
            Date = GetDateTime(
                        fileInCabinetInfo.DosDate,
                        fileInCabinetInfo.DosTime);
        }

        public TFile()
        {
            // Always throws, so every instance has to be built from a cabinet entry.
            throw new NotSupportedException();
        }

        public String Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }

        public DateTime Date
        {
            get { return m_Date; }
            set { m_Date = value; }
        }

        public uint Size
        {
            get { return m_Size; }
            set { m_Size = value; }
        }

        public String Path
        {
            get { return m_Path; }
            set { m_Path = value; }
        }

        public string FullName => Path + System.IO.Path.DirectorySeparatorChar + Name;

        public override string ToString()
        {
            return FullName;
        }

        public override int GetHashCode()
        {
            // Built from Path and Name with the same case-insensitive comparison that Equals uses.
            return StringComparer.CurrentCultureIgnoreCase.GetHashCode(Path ?? "")
                ^ StringComparer.CurrentCultureIgnoreCase.GetHashCode(Name ?? "");
        }
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            if (GetType() != obj.GetType())
                return false;

            TFile that = (TFile) obj;
            return (string.Compare(Path, that.Path, true) == 0 && string.Compare(Name, that.Name, true) == 0);
        }

        public static bool operator ==(TFile a, TFile b)
        {
            // The cast to object keeps this check from calling the operator again. A null left
            // operand yields true only when b is null as well.
            if ((object) a == null)
                return (object) b == null;
            return a.Equals(b);
        }

        public static bool operator !=(TFile a, TFile b)
        {
            return !(a == b);
        }

        private DateTime GetDateTime(UInt16 date, UInt16 time)
        {
            var ft = new FILETIME();
            var st = new SYSTEMTIME();
            // The FILETIME must be filled before it is converted. The SYSTEMTIME fields then
            // supply the DateTime parts down to milliseconds.
            DateTimeConvert.DosDateTimeToFileTime(date, time, ft);
            DateTimeConvert.FileTimeToSystemTime(ft, st);
            var dateTime = new DateTime(
                st.wYear, st.wMonth, st.wDay,
                st.wHour, st.wMinute, st.wSecond, st.wMilliseconds);
            return dateTime;
        }
    }
}
