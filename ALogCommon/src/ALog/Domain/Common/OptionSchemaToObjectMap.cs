/*
 * Builds a tree of OptionSchemaAttribute objects that describes the readable and writable public
 * properties of a type, found by reflection. For each property it picks the schema attribute that
 * fits the configured product kind, names it after the property and fills in a default taken from
 * a default instance. Enum and selectable text options also get their choices loaded. Class, list
 * and derived-class options recurse into the property type, the element type or each derived type,
 * so nested settings become child option lists. The attribute objects obtained from reflection are
 * the ones filled in and returned.
 */
using ALog.Domain.Common.Utilities;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;

namespace ALog.Domain.Common
{
    public class OptionSchemaToObjectMap
    {
        private readonly Type objectType;
        private readonly IUnitOfWorkFactory uowFactory;
        private readonly ALogProductKind productKind;

        /// <summary>
        /// Uses a NullUnitOfWorkFactory and the ALogConVerter product kind; the factory is only
        /// handed to selectable text options.
        /// </summary>
        public OptionSchemaToObjectMap(Type objectType)
            : this(objectType, new NullUnitOfWorkFactory(), ALogProductKind.ALogConVerter)
        {
        }

        public OptionSchemaToObjectMap(Type objectType, IUnitOfWorkFactory uowFactory, ALogProductKind productKind = ALogProductKind.ALogConVerter)
        {
            this.objectType = objectType;
            this.uowFactory = uowFactory;
            this.productKind = productKind;
        }

        public List<OptionSchemaAttribute> ToSchemaList()
        {
            // Defaults come from a new instance made by the parameterless constructor; an abstract
            // type gives null, which leaves every property default null.
            var defaultValue = GetDefaultValue(objectType);
            return ToSchemaListInternal(objectType, defaultValue);
        }

        public List<OptionSchemaAttribute> ToSchemaList(object defaultValue)
        {
            return ToSchemaListInternal(objectType, defaultValue);
        }

        /// <summary>
        /// Only properties with both a getter and a setter are considered. Each takes the first
        /// OptionSchemaAttribute whose DisplayProductKind is Undefined or equals this map's product
        /// kind, and properties without such an attribute are skipped. Sorting is by MetadataToken
        /// first, with Schema.Order only as the secondary key.
        /// </summary>
        private List<OptionSchemaAttribute> ToSchemaListInternal(Type type, object defaultValue)
        {
            // schema つきのpropertyを列挙
            var props = from p in type.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                        where p.CanRead && p.CanWrite
                        select new
                        {
                            Prop = p,
                            Schema = p.GetCustomAttributes(typeof(OptionSchemaAttribute))
                                      .Select(x => x as OptionSchemaAttribute)
                                      .FirstOrDefault(x => x.DisplayProductKind == ALogProductKind.Undefined || x.DisplayProductKind == productKind)
                        }
                        into ps
                        where ps.Schema != null
                        orderby ps.Prop.MetadataToken, ps.Schema.Order
                        select ps;

            var result = new List<OptionSchemaAttribute>();
            foreach (var item in props)
            {
                var propDefaultValue = defaultValue != null ? item.Prop.GetValue(defaultValue, null) : null;
                var schema = this.CreateOptionShcema(item.Prop, item.Schema, propDefaultValue);
                result.Add(schema);
            }
            // Validation runs after all siblings exist, because a RelationshipParent may name a
            // property that comes later in the list.
            ValidateSchemaList(result);

            return result;
        }

        /// <summary>
        /// ConditionalAttribute removes calls to this method unless DEBUG is defined, so release
        /// builds skip the relationship check.
        /// </summary>
        [Conditional("DEBUG")]
        private void ValidateSchemaList(List<OptionSchemaAttribute> schemaList)
        {
            foreach (var schema in schemaList)
            {
                if (schema.RelationshipParent != null)
                {
                    ValidateRelationshipIntegrity(schema, schemaList);
                }
            }
        }

        private void ValidateRelationshipIntegrity(OptionSchemaAttribute target, List<OptionSchemaAttribute> all)
        {
            // Throws when no schema in the same list has a Name equal to the parent. Parents are
            // looked up among siblings only, not in enclosing or child lists, and a null list
            // passes.
            if (all?.All(schema => schema.Name != target.RelationshipParent) == true)
            {
                throw new ArgumentException($"RelationshipParent not found. [{target.RelationshipParent}]");
            }
        }

        private object GetDefaultValue(Type type)
        {
            if (type.IsAbstract) { return null; }

            var ctor = type.GetConstructor(Type.EmptyTypes);
            if (ctor == null)
            {
                throw new ArgumentException(type.Name + " must have default constructor.");
            }

            return ctor.Invoke(new object[0]);
        }

        private OptionSchemaAttribute CreateOptionShcema(PropertyInfo prop, OptionSchemaAttribute schema, object propDefaultValue)
        {
            // The property name overwrites any Name on the attribute, so the schema name matches
            // the property name, which the relationship check and the derived-class selector rely
            // on.
            schema.Name = prop.Name;

            if (schema is TextOptionSchemaAttribute)
            {
                // Text and number options keep a Default given on the attribute and only fall back
                // to the object's value; bool and enum options always take the object's value.
                if (schema.Default == null)
                {
                    schema.Default = propDefaultValue;
                }

                //Selectableの場合は初期設定を割り当て
                if (schema is SelectableTextOptionSchemaAttribute)
                {
                    var selectableTextSchema = schema as SelectableTextOptionSchemaAttribute;
                    selectableTextSchema.InitializeTypeChoiceIfSpecified(uowFactory);
                }

                return schema;
            }
            else if (schema is BoolOptionSchemaAttribute)
            {
                schema.Default = propDefaultValue;
                return schema;
            }
            else if (schema is EnumOptionSchemaAttribute)
            {
                var enumSchema = schema as EnumOptionSchemaAttribute;
                enumSchema.InitializeChoice(prop.PropertyType);
                schema.Default = propDefaultValue;
                return schema;
            }
            else if (schema is NumberOptionSchemaAttribute)
            {
                if (schema.Default == null)
                {
                    schema.Default = propDefaultValue;
                }
                return schema;
            }
            else if (schema is ClassOptionSchemaAttribute)
            {
                // Recursion uses the property's value in the default object as the nested default,
                // so a null nested object leaves all child defaults null.
                var childList = this.ToSchemaListInternal(prop.PropertyType, propDefaultValue);
                var childSchema = schema as ClassOptionSchemaAttribute;
                childSchema.Options = childList;
                return schema;
            }
            else if (schema is ListOptionSchemaAttribute)
            {
                var elementType = this.GetListElementType(prop.PropertyType);
                // Element defaults come from a new instance of the element type, not from the
                // property's value; an abstract element type gives null defaults.
                var elementDefaultValue = this.GetDefaultValue(elementType);
                var childList = this.ToSchemaListInternal(elementType, elementDefaultValue);
                var listSchema = schema as ListOptionSchemaAttribute;
                // Children are appended to the existing Options list, so it must already be
                // non-null on the attribute.
                listSchema.Options.AddRange(childList);
                return schema;
            }
            else if (schema is DerivedClassListOptionSchemaAttribute)
            {
                var baseType = prop.PropertyType;
                // Only derived types carrying a ClassOptionSchemaAttribute of exactly that type,
                // not a subclass of it, are offered.
                var derivedInfo = DerivedClassManager.GetInstance().GetDerivedTypesFromBaseType(baseType)
                                    .Where(item => item.GetCustomAttributes().Any(itemAttr => itemAttr.GetType() == typeof(ClassOptionSchemaAttribute)))
                                    .Select(item =>
                                    new
                                    {
                                        classType = item,
                                        classAttr = item.GetCustomAttributes().FirstOrDefault(attr => attr.GetType() == typeof(ClassOptionSchemaAttribute)) as ClassOptionSchemaAttribute
                                    })
                                    .ToList();

                //このプロパティに関する派生一覧選択
                var listSel = new EnumOptionSchemaAttribute()
                {
                    Name = schema.Name,
                    LabelEx = schema.LabelText,
                    ExclusiveSelector = true
                };
                // Each choice key is the derived type's FullName, the same value later set as
                // ExclusiveSelectorValue on that type's child schema, which links a selection to
                // its options.
                var choice = derivedInfo
                    .Where(item => item.classAttr != null)
                    .Select(item => new ChoiceUnit(item.classType.FullName, item.classAttr.LabelText)).ToList();
                listSel.InitializeChoice(choice);
                listSel.CopyDisplayProperties(schema);
                schema.ClearDisplayProperties();

                //親スキーマに記録
                var listSchema = schema as DerivedClassListOptionSchemaAttribute;
                listSchema.Options.Add(listSel);

                //子スキーマに記録
                foreach (var info in derivedInfo)
                {
                    if (info.classAttr != null)
                    {
                        // Child options are built by a separate map for the derived type, with its
                        // own default instance but the same factory and product kind.
                        var derivedSchema = new ClassOptionSchemaAttribute()
                        {
                            Name = info.classType.Name,
                            ExclusiveSelectorValue = info.classType.FullName,
                            Options = new OptionSchemaToObjectMap(info.classType, uowFactory, productKind).ToSchemaList()
                        };
                        listSchema.Options.Add(derivedSchema);
                    }
                }

                return schema;
            }
            else
            {
                // unknown
                throw new ArgumentException($"unknown schema: [{schema.GetType().Name}]");
            }
        }

        private Type GetListElementType(Type arrayOrList)
        {
            if (arrayOrList.IsArray)
            {
                // An array gives its element type; otherwise the first implemented IEnumerable<T>
                // supplies T, so List<Foo> gives Foo.
                return arrayOrList.GetElementType();
            }

            var enumerable = arrayOrList.GetInterfaces().FirstOrDefault(t => t.IsGenericType && t.GetGenericTypeDefinition() == typeof(IEnumerable<>));
            if (enumerable == null)
            {
                throw new ArgumentException($"{nameof(arrayOrList)} is neither Array nor IEnumerable<T>. [{arrayOrList.FullName}]");
            }

            return enumerable.GetGenericArguments()[0];
        }
    }
}
