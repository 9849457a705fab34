/*
 * Attaches a name string to an enum member; GetName reads it back through reflection on the
 * member's field.
 */
namespace ALog.Domain.Common
{
    using System;

    /// <summary>
    /// 列挙型に付与されるAttribute
    /// </summary>
    public class ExtensionNameAttribute : Attribute
    {
        public ExtensionNameAttribute(String name)
        {
            this.Name = name;
        }

        ///<summary>名称</summary>
        public String Name { get; }

        /// <summary>
        /// 引数で渡された列挙型の名称を返します。
        /// </summary>
        /// <param name="value">列挙型の値</param>
        /// <returns>列挙型の名称</returns>
        public static string GetName(Enum value)
        {
            var type = value.GetType();
            // Only the first attribute is used. The value must be a defined member that carries
            // the attribute: an undefined value makes Enum.GetName return null, and a missing
            // attribute leaves the array empty.
            var name = Enum.GetName(type, value);

            var attributes = (ExtensionNameAttribute[]) type.GetField(name)
                .GetCustomAttributes(typeof(ExtensionNameAttribute), false);

            return attributes[0].Name;
        }
    }
}
