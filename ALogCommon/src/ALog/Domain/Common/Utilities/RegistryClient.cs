/*
 * Handle for one registry key, identified by a root enum and a subkey path. It holds no open key
 * and opens one afresh on each call. Reads open the key read-only and report a missing key by
 * throwing ArgumentException or by returning null. Writes and deletions go through CreateSubKey,
 * which creates the key if it is missing.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.Win32;

namespace ALog.Domain.Common.Utilities
{
    public class RegistryClient
    {
        public RegistryClient(BaseKeyType baseKey, string subKeyPath)
        {
            baseKeyType = baseKey;
            this.subKeyPath = subKeyPath;
        }

        /// <summary>
        /// このレジストリキーのパスを返す
        /// </summary>
        public string GetKeyPath()
        {
            using (RegistryKey thisKey = this.baseKey.OpenSubKey(this.subKeyPath))
            {
                if (thisKey == null)
                {
                    throw new System.ArgumentException(string.Format("Registry key [{0}] is not defined.", this.subKeyPath));
                }
                // Name is the full path including the root, for example
                // HKEY_LOCAL_MACHINE\SOFTWARE\Sample.
                return thisKey.Name;
            }
        }

        /// <summary>
        /// このレジストリキーの名称を返す
        /// </summary>
        /// <returns></returns>
        public string GetKeyName()
        {
            var name = GetKeyPath().TrimEnd('\\');
            var lastIndex = name.LastIndexOf('\\');
            // Takes the text after the last backslash, so HKEY_LOCAL_MACHINE\SOFTWARE\Sample gives
            // Sample. A name with no backslash is returned whole.
            return (lastIndex < 0) ? name : name.Substring(lastIndex + 1);
        }

        /// <summary>
        /// 指定したレジストリサブキーの値を取得します。
        /// </summary>
        /// <param name="name">取得するレジストリサブキーの値</param>
        /// <returns>指定したレジストリサブキーの値</returns>
        /// <exception cref="System.ArgumentException">指定したキーが存在しない</exception>
        public T ReadValue<T>(string name)
        {
            using (RegistryKey targetKey = this.baseKey.OpenSubKey(this.subKeyPath))
            {
                if (targetKey == null)
                {
                    throw new System.ArgumentException(string.Format("Registry key [{0}] is not defined.", this.subKeyPath));
                }
                // GetValue returns null for a missing value name. For a reference T the result is
                // then null, while for a value type the unboxing cast throws
                // NullReferenceException. A stored type other than T throws InvalidCastException.
                return (T)targetKey.GetValue(name);
            }
        }

        public string ReadStringValue(string name)
        {
            using (RegistryKey targetKey = this.baseKey.OpenSubKey(this.subKeyPath))
            {
                if (targetKey == null)
                {
                    return null;
                }
                var value = targetKey.GetValue(name);
                return (value == null) ? null : value.ToString();
            }
        }

        /// <summary>
        /// <para>現在のレジストリキーのサブレジストリキーのみを振り返すRegistryClientを</para>
        /// <para>列挙するEnumrableを返す。</para>
        /// <para>キーが存在しない場合は何も列挙しない。</para>
        /// </summary>
        public IEnumerable<RegistryClient> EnumerateSubKeyClients()
        {
            // キーの表示順をゆらがせないようにするため、
            // RegistryKey.GetSubKeyNamesを先に呼び出しておく

            using (RegistryKey thisKey = baseKey.OpenSubKey(subKeyPath))
            {
                // Nothing is opened until enumeration begins. The key then stays open for as long
                // as enumeration runs and is closed when the caller finishes or disposes the
                // enumerator.
                if (thisKey == null)
                    yield break;
                foreach (var subSubKeyName in thisKey.GetSubKeyNames())
                {
                    string subSubKeyPath = CombineKeys(subKeyPath, subSubKeyName);

                    yield return new RegistryClient(baseKeyType, subSubKeyPath);
                }
            }
        }

        public void WriteStringValue(string name, string data)
        {
            using (RegistryKey targetKey = this.baseKey.CreateSubKey(this.subKeyPath))
            {
                if (data == null)
                {
                    // Passing false means that deleting a value which does not exist is not an
                    // error, so null data always leaves the value absent.
                    targetKey.DeleteValue(name, false);
                }
                else
                {

                    targetKey.SetValue(name, data);
                }
            }
        }

        public void DeleteKeyTree(bool deleteOnlyIfEmpty)
        {
            if (deleteOnlyIfEmpty)
            {
                bool empty;
                using (RegistryKey thisKey = this.baseKey.CreateSubKey(this.subKeyPath))
                {
                    // Because CreateSubKey creates a missing key, a key that did not exist counts
                    // as empty here and is created and then deleted.
                    empty = thisKey.ValueCount == 0 && thisKey.SubKeyCount == 0;
                }

                if (empty)
                {
                    this.baseKey.DeleteSubKeyTree(this.subKeyPath);
                }
            }
            else
            {
                this.baseKey.DeleteSubKeyTree(this.subKeyPath);
            }
        }

        public void DeleteValue(string name)
        {
            using (RegistryKey targetKey = this.baseKey.CreateSubKey(this.subKeyPath))
            {
                // Unlike WriteStringValue with null data, this overload throws ArgumentException
                // when the value name does not exist.
                targetKey.DeleteValue(name);
            }
        }

        private RegistryKey baseKey
        {
            // Resolved on every access. Any root other than HKEY_LOCAL_MACHINE throws here, at
            // first use, rather than in the constructor.
            get { return this.baseKeyType.ToKeyObject(); }
        }

        private string CombineKeys(string parentKey, string subKey)
        {
            // Avoids a doubled separator when the parent path already ends with a backslash.
            return parentKey.Last() == '\\' ? parentKey + subKey : parentKey + "\\" + subKey;
        }

        private BaseKeyType baseKeyType;
        private string subKeyPath;
    }
}
