/*
 * Marks enum members with the target server types they apply to, keeping the first type and any
 * further ones in order. The static lookup reads that list by reflection from an OperationType
 * member's attribute, and the member must carry the attribute.
 */
using System;
using System.Collections.Generic;

namespace ALog.Domain.Common
{
    /// <summary>
    /// UIで表示する
    /// </summary>
    public class ProductTypeAttribute : Attribute
    {
        private readonly List<TargetServerType> _productTypes;

        public ProductTypeAttribute(TargetServerType firstProductType, params TargetServerType[] productTypes)
        {
            // The required first argument means the list is never empty.
            this._productTypes = new List<TargetServerType> { firstProductType };
            this._productTypes.AddRange(productTypes);
        }

        public List<TargetServerType> GetTargetServerType()
        {
            // Returns the internal list itself, not a copy.
            return this._productTypes;
        }

        public static List<TargetServerType> GetTargetServerType(OperationType value)
        {
            var type = value.GetType();
            var name = Enum.GetName(type, value);
            var attributes = (ProductTypeAttribute[])type.GetField(name)
                                                            .GetCustomAttributes(typeof(ProductTypeAttribute), false);
            // The first attribute found is used without a check, so the member must be marked.
            return attributes[0]._productTypes;
        }

    }
}
