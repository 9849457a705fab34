/*
 * Repository base bound to the XML data context for type T.
 */
namespace ALog.Infrastructure.DataProvider.Foundation.Serializer
{
    public class XmlSerializerRepository<T> : BaseRepository<XmlDataContext<T>>
        where T : class, IDataInitializable
    {
    }
}
