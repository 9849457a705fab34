/*
 * Self-typed contract: an implementing class names itself as T and exposes its source file path.
 */
namespace ALog.Domain.Common.Utilities
{
    public interface SerializerTrait<T> where T : class, SerializerTrait<T>
    {
        string SrcFilePath { get; set; }
    }
}
