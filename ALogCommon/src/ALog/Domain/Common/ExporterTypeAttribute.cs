/*
 * Attaches a Type to an enum member; GetType reads it back through reflection on the field that
 * matches a given enum value.
 */
namespace ALog.Domain.Common
{
    using System;

    /// <summary>
    /// 列挙型に付与されるAttribute
    /// </summary>
    public class ExporterTypeAttribute : Attribute
    {
        public ExporterTypeAttribute(Type exporterType)
        {
            this.ExporterType = exporterType;
        }

        ///<summary>名称</summary>
        public Type ExporterType { get; }

        /// <summary>
        /// 引数で渡された列挙型の型を返します。
        /// </summary>
        /// <param name="value">列挙型の値</param>
        /// <returns>列挙型の型</returns>
        public static Type GetType(Enum value)
        {
            var type = value.GetType();
            // The value must be a named member that carries this attribute. Enum.GetName returns
            // null for an unnamed value, and GetField(null) then throws. A member without the
            // attribute gives an empty array, so attributes[0] throws.
            var name = Enum.GetName(type, value);

            var attributes = (ExporterTypeAttribute[]) type.GetField(name).GetCustomAttributes(typeof(ExporterTypeAttribute), false);

            return attributes[0].ExporterType;
        }
    }
}
