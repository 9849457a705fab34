/*
 * Attribute holding an integer Order passed to its constructor; it declares no usage restriction.
 */
namespace ALog.Domain.Common
{
    using System;

    /// <summary>
    /// 列挙型に付与されるAttribute
    /// </summary>
    public class DisplayOrderAttribute : Attribute
    {
        public DisplayOrderAttribute(int order)
        {
            Order = order;
        }

        public int Order { get; set; }
    }
}
