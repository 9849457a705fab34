/*
 * Reads and writes string values in the single INI file given at construction, through
 * IniFileApi's profile-string functions. Section and key must be non-null, and reads return null
 * when nothing is found.
 */
using System;
using System.Text;
using ALog.Domain.Common.Win32;

namespace ALog.Domain.Common.Utilities
{
    public class IniFile
    {
        private readonly string iniFilePath;
        public IniFile(string filePath)
        {
            iniFilePath = filePath;
        }

        public bool Exists()
        {
            return FileUtil.Exists(iniFilePath);
        }

        public bool SetValue(string section, string key, string value)
        {
            if (section == null) throw new ArgumentNullException("section");
            if (key == null) throw new ArgumentNullException("key");

            var result = IniFileApi.WritePrivateProfileString(section, key, value, iniFilePath);
            if (!result) return false;

            return true;
        }

        public string GetValue(string section, string key)
        {
            if (section == null) throw new ArgumentNullException("section");
            if (key == null) throw new ArgumentNullException("key");

            var retVal = new StringBuilder(255);
            // The 255-character buffer includes the terminating null, so at most 254 characters
            // come back and longer values are truncated. The return value counts copied
            // characters, so a key that is present with an empty value also yields null, exactly
            // like a missing key.
            var result = IniFileApi.GetPrivateProfileString(section, key, "", retVal, (uint)retVal.Capacity, iniFilePath);
            //文字列が取得できない場合でも戻り値が0になるだけで
            //Win32Exceptionが飛ぶわけではないので
            //GetLastError()を呼ぶ必要はない。
            if (result == 0) return null;
            return retVal.ToString();
        }
    }
}
