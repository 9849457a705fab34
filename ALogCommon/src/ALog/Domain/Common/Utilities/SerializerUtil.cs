/*
 * Reads and writes whole XML files with XmlSerializer. Plain versions know only T;
 * WithDerivedClass versions also pass every type DerivedClassManager holds at call time, so
 * subclasses must be registered before the call to round-trip.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

namespace ALog.Domain.Common.Utilities
{
    /// <summary>
    /// XmlSerializer によるファイルの読み書きです。
    /// WithDerivedClass 版は DerivedClassManager が集めた派生クラスを既知の型として渡します。
    /// </summary>
    public static class SerializerUtil
    {
        public static T LoadFromXml<T>(string filePath)
        {
            return Load<T>(filePath, new XmlSerializer(typeof(T)));
        }

        public static void SaveToXml<T>(string filePath, T data)
        {
            Save(filePath, data, new XmlSerializer(typeof(T)));
        }

        public static T LoadFromXmlWithDerivedClass<T>(string filePath)
        {
            return Load<T>(filePath, new XmlSerializer(typeof(T), DerivedClassManager.GetInstance().GetLoadedTypes().ToArray()));
        }

        public static void SaveToXmlWithDerivedClass<T>(string filePath, T data)
        {
            Save(filePath, data, new XmlSerializer(typeof(T), DerivedClassManager.GetInstance().GetLoadedTypes().ToArray()));
        }

        private static T Load<T>(string filePath, XmlSerializer serializer)
        {
            // FileShare.Read lets other readers open the file; a missing file throws rather than
            // returning default.
            using (var stream = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                return (T)serializer.Deserialize(stream);
            }
        }

        private static void Save<T>(string filePath, T data, XmlSerializer serializer)
        {
            // FileMode.Create truncates an existing file first, so a failing Serialize can leave
            // it partly written.
            using (var stream = new FileStream(filePath, FileMode.Create, FileAccess.Write, FileShare.None))
            {
                serializer.Serialize(stream, data);
            }
        }
    }
}
