/*
 * Stores the data as XML through SerializerUtil and calls Initialize on each loaded object. Both
 * loading and saving go through Retry.Do, passing a 2-second delay and a count of 3.
 */
using System;
using ALog.Domain.Common.Utilities;

namespace ALog.Infrastructure.DataProvider.Foundation.Serializer
{
    public class XmlDataContext<T> : SerializerDataContext<T>
        where T : class, IDataInitializable
    {
        protected override T Deserialize(string filePath)
        {
            return Retry.Do(
                    () =>
                    {
                        var d = SerializerUtil.LoadFromXmlWithDerivedClass<T>(filePath);
                        // Initialize runs on each freshly loaded object before it is returned for
                        // caching.
                        d.Initialize();
                        return d;
                    },
                    TimeSpan.FromSeconds(2),
                    3);
        }

        protected override void Serialize(string filePath, T data)
        {
            Retry.Do(
                () =>
                {
                    SerializerUtil.SaveToXmlWithDerivedClass<T>(filePath, data);
                },
                TimeSpan.FromSeconds(2),
                3);
        }
    }
}
