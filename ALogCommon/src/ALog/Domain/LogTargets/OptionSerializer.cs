/*
 * Converts object graphs to and from a tree of Option nodes that can be written with XML or
 * data-contract serialization. ToBaseObjectOptions walks an object's readable and writable
 * properties by reflection. It turns System-namespace and enum values into string ScalarValue
 * nodes, arrays and generic collections into one node per element, and other class values into
 * nested VectorValue lists, recording the runtime type name when it differs from the declared
 * type. ToDerivedObject reverses this: it creates the target type and, through
 * OptionToTargetTypePropValue and the array and collection helpers, parses scalars or rebuilds
 * nested values. Recorded type names are resolved through the DerivedClassManager singleton, and
 * both directions must use the same BindingFlags.
 */
using ALog.Domain.Common.Utilities;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace ALog.Domain.LogTargets
{
    /// <summary>
    /// デフォルトのリフレクションの設定を上書きする場合は
    /// このアトリビュートをプロパティに付加する。
    /// </summary>
    public class BindingOverrideAttribute : Attribute
    {
        private BindingFlags flags;

        public BindingFlags Flags { get { return flags; } }

        /// <summary>
        /// The flags are only stored here and exposed through Flags.
        /// </summary>
        public BindingOverrideAttribute(BindingFlags flags)
        {
            this.flags = flags;
        }
    }

    /// <summary>
    /// 対象のクラスの継承関係を表現するクラスです
    /// </summary>
    [Serializable]
    [DataContract]
    public class Option
    {
        /// <summary>
        /// A new node has an empty child list and no type name; ToBaseObjectOptions sets
        /// VectorValue explicitly, leaving it null on scalar nodes.
        /// </summary>
        public Option()
        {
            this.VectorValue = new List<Option>();
            this.Type = null;
        }

        [XmlAttribute("Name"), DataMember]
        public string Name { set; get; }

        /// <summary>
        /// 値がnullでない場合はVectorValueをシリアライズする時には冗長に
        /// なるので使用しない。値がnullの場合はVectorValueを使用する。
        /// </summary>
        /// <value>The scalar value.</value>
        [XmlAttribute("Value"), DataMember]
        public string ScalarValue { set; get; }

        /// <summary>
        /// 継承関係を取る場合にはシリアライズの時にタイプ情報が必要なのでそのための設定
        /// 具象クラスへの変換は抽象クラスの属性ではできないため
        /// </summary>
        /// <value>The type of the serial.</value>
        [XmlAttribute("DefType"),IgnoreDataMember]
        public string Type { set; get; }

        /// <summary>
        /// For a nested object, this holds one node per property. For a collection, it holds one
        /// node per element, each named after the collection property.
        /// </summary>
        [XmlElement("SubOption"), DataMember]
        public List<Option> VectorValue { set; get; }

        /// <summary>
        /// A scalar takes precedence over children, so [Port=80] is printed even if VectorValue is
        /// also set. When both are null, the object's default ToString, the type name, is returned.
        /// </summary>
        public override string ToString()
        {
            if (ScalarValue != null)
            {
                return "[" + Name + "=" + ScalarValue + "]";
            }
            else if (VectorValue != null)
            {
                return "[" + Name + "=" + VectorValue.ConcatWith(",") + "]";
            }
            else
            {
                return base.ToString();
            }
        }
    }

    /// <summary>
    /// ベースクラスとオプションクラスを変換する。
    /// 階層構造も変換可能。
    /// </summary>
    public static class OptionSerializer
    {
        /// <summary>
        /// DeclaredOnly limits the walk to properties declared on the object's runtime type itself,
        /// so with these defaults the properties it inherits from a base class get no nodes.
        /// </summary>
        const BindingFlags DEFAULT_BINDINGFLAGS = BindingFlags.DeclaredOnly |
                                                  BindingFlags.Public |
                                                  BindingFlags.Instance;

        /// <summary>
        /// ベースクラスのオブジェクトを入力値に、そこから再帰的に継承チェーンを
        /// たどり、オプションクラスの連なりを生成する。
        /// </summary>
        /// <returns>The base object options.</returns>
        /// <param name="parent">Parent.</param>
        /// <param name="bindingFlags">Binding flags.</param>
        public static List<Option> ToBaseObjectOptions(object parent, BindingFlags bindingFlags = DEFAULT_BINDINGFLAGS, bool isRecursive = true)
        {
            // A null parent yields an empty list. A property produces no node when it lacks a
            // getter or setter, is marked XmlIgnore, or holds null.
            var options = new List<Option>();

            if (parent != null)
            {
                var props = parent.GetType().GetProperties(bindingFlags).Where(p =>
                                                                        p.CanRead &&
                                                                        p.CanWrite &&
                                                                        !p.GetCustomAttributes(typeof(XmlIgnoreAttribute), false).Cast<XmlIgnoreAttribute>().Any()
                                                                        ).ToList();

                foreach (PropertyInfo p in props)
                {
                    // With isRecursive false, properties already typed List<Option> are skipped;
                    // every nested call in this class passes true.
                    if (p.PropertyType == typeof(List<Option>) && !isRecursive)
                    {
                        //オプションクラスの連なりは再帰を行わない
                        continue;
                    }

                    //プロパティ値を取得する
                    var val = p.GetValue(parent, null);
                    if (val == null)
                    {
                        continue;
                    }

                    string scalarValue = null;
                    var vectorValue = default(List<Option>);

                    //クラスで継承関係がある場合に、入力値に入り得ないデフォルト値を使用する
                    var serialType = default(Type);

                    // Arrays are read through the array type's runtime Get accessor and
                    // get_Length.
                    if (p.PropertyType.IsArray)
                    {
                        vectorValue = ObjectToOptions(p, val, "Get", "get_Length", bindingFlags);
                    }
                    else if (p.PropertyType.IsGenericType && Nullable.GetUnderlyingType(p.PropertyType) == null)
                    {
                        vectorValue = ObjectToOptions(p, val, "get_Item", "get_Count", bindingFlags);
                    }
                    else if (p.PropertyType.Namespace == "System" || p.PropertyType.IsEnum)
                    {
                        // Scalars use the value's own ToString, so DateTime and number formats
                        // follow the current culture, and enums are written by name.
                        if (IgnoreProperty(p, val))
                        {
                            //デフォルト値セットできない値はスキップ
                            continue;
                        }
                        else
                        {
                            //シリアライズ値の退避
                            scalarValue = val.ToString();
                        }
                    }
                    else if (p.PropertyType.IsClass)
                    {
                        //オブジェクト定義のプロパティは再帰的にバインドへ
                        serialType = p.PropertyType != val.GetType() ? val.GetType() : null;
                        vectorValue = ToBaseObjectOptions(val, bindingFlags, true);
                    }

                    // Properties matching no branch, such as non-System structs or interface-typed
                    // values, still get a node, but with no scalar and no children, and
                    // ToDerivedObject later skips that node.
                    options.Add(new Option() { Name = p.Name, ScalarValue = scalarValue, VectorValue = vectorValue, Type = serialType?.FullName });
                }
            }

            return options;
        }

        static bool IgnoreProperty(PropertyInfo propInfo, object propValue)
        {
            var defaultAttribute = Attribute.GetCustomAttribute(propInfo, typeof(DefaultValueAttribute), false) as DefaultValueAttribute;

            // Without a DefaultValue attribute, the comparison is against null, which a non-null
            // value never equals, so the value is kept. Equals is type-sensitive:
            // [DefaultValue(0)] suppresses an int 0 but not a long 0.
            return propValue.Equals(defaultAttribute?.Value);
        }

        /// <summary>
        /// オプションクラスの連なりから対象クラスへの変換を行う。
        /// 継承チェーンがあった場合は再帰的に解決を行う。
        /// </summary>
        /// <returns>The options to derived object.</returns>
        /// <param name="targetType">Target.</param>
        /// <param name="optlist">Optlist.</param>
        /// <param name="bindingFlags">Binding flags.</param>
        public static object ToDerivedObject(Type targetType, List<Option> optlist, BindingFlags bindingFlags = DEFAULT_BINDINGFLAGS)
        {
            // The parameterless constructor supplies the starting values, so any property without
            // a usable node keeps its constructor value.
            var create_instance = Activator.CreateInstance(targetType);

            if (optlist != null)
            {
                foreach (var opt in optlist.Where(o => o != null))
                {
                    //プロパティへの値のセットを行う前の下準備
                    //名称、型情報等、各種情報を合わせて完了した後にセットする
                    var propValue = OptionToTargetTypePropValue(targetType, opt, bindingFlags);

                    // A null result means the node was skipped: no matching readable and writable
                    // property, or a value that could not be converted.
                    if(propValue != null)
                    {
                        // プロパティ自体を取得。
                        // 存在の有無についての判定は
                        // ComapoundLogTargetConfig#TrySetConfigurationProperty か
                        // ComapoundLogTargetManagerWithID#SetPropertiesBySchemaArrayで
                        // 直前に実施済みなので、呼び出し先での判定不要

                        var p = targetType.GetProperty(opt.Name, bindingFlags);

                        // A non-null value is returned only after OptionToTargetTypePropValue
                        // found this property by the same name and flags, so p is not null here.
                        p.SetValue(create_instance, propValue, null);
                    }
                }
            }

            return create_instance;
        }

        private static List<Option> ObjectToOptions(PropertyInfo propInfo, object val, string dataMethodName, string countMethodName,
                                                    BindingFlags bindingFlags)
        {
            var options = new List<Option>();

            /*
             コレクション系の要素をこちらでは作成する。

             */
            Type listType = val.GetType();
            // The accessors are looked up on the value's runtime type, and the count is read once
            // before the loop.
            MethodInfo getItemMethod = listType.GetMethod(dataMethodName);
            MethodInfo getCountMethod = listType.GetMethod(countMethodName);
            int count = (int)getCountMethod.Invoke(val, null);
            for (int i = 0; i < count; ++i)
            {
                var item = getItemMethod.Invoke(val, new object[] { i });
                // A null element still gets a node, with neither a scalar nor children, so element
                // positions are kept; rebuilding it adds or stores null.
                if (item == null)
                {
                    options.Add(new Option() { Name = propInfo.Name, VectorValue = null });
                    continue;
                }
                var itemType = item.GetType();

                // For example, a List<int> property Ports holding {1, 2} gives two nodes,
                // [Ports=1] and [Ports=2].
                if (itemType.Namespace == "System" || itemType.IsEnum)
                {
                    options.Add(new Option() { Name = propInfo.Name, ScalarValue = item.ToString() });
                }
                else
                {
                    // This is the declared element type, either the array element or the first
                    // generic argument; an element's own type name is recorded only when it
                    // differs, mirroring the property-level handling above.
                    var elemType = propInfo.PropertyType.IsArray ? propInfo.PropertyType.GetElementType() : propInfo.PropertyType.GetGenericArguments()[0];
                    options.Add(new Option() { Name = propInfo.Name, VectorValue = ToBaseObjectOptions(item, bindingFlags, true), Type = elemType != itemType ? itemType.FullName : null });
                }

            }

            return options;
        }

        private static object OptionsToGenericEntity(Type genType, Option opt, BindingFlags bindingFlags)
        {
            // The collection must have a parameterless constructor and an Add method, and its
            // element type is taken from the first generic argument, as with List<T>.
            var instance = Activator.CreateInstance(genType);
            MethodInfo addMethod = instance.GetType().GetMethod("Add");
            var argumentType = instance.GetType().GetGenericArguments()[0];

            foreach (var subopt in opt.VectorValue)
            {
                object targetObj = null;
                // A scalar whose element type is neither in System nor an enum leaves targetObj
                // null, and null is then added.
                if (subopt.ScalarValue != null)
                {
                    var scalarText = subopt.ScalarValue;
                    var t = argumentType;
                    if (t.Namespace == "System")
                    {
                        // Convert.ChangeType uses the current culture; for example, "42" becomes
                        // the int 42 for a List<int>.
                        targetObj = Convert.ChangeType(scalarText, t);
                    }
                    else if (t.IsEnum)
                    {
                        targetObj = Enum.Parse(t, scalarText);
                    }
                }
                else if (subopt.VectorValue != null)
                {
                    var dm = SingletoneBase<DerivedClassManager>.GetInstance();
                    // The recorded name lets DerivedClassManager pick a subclass of the element
                    // type; with no name, the element type itself is built.
                    var elemType = string.IsNullOrEmpty(subopt.Type) ? argumentType : dm.GetLoadedTypesByFullName(argumentType, subopt.Type);
                    targetObj = ToDerivedObject(elemType, subopt.VectorValue, bindingFlags);
                }

                // Elements are added in node order, so the rebuilt collection keeps the original
                // order.
                addMethod.Invoke(instance, new object[] { targetObj });
            }
            return instance;
        }

        private static object OptionToTargetTypePropValue(Type targetType, Option opt, BindingFlags bindingFlags)
        {
            // A node that has a scalar takes this path even if it also has children.
            if (opt.ScalarValue != null)
            {
                //スカラ項目の場合
                var p = targetType.GetProperty(opt.Name, bindingFlags);

                if (p == null || !p.CanRead || !p.CanWrite)
                {
                    //スキーマ属性のチェック判定はない
                    return null;
                }

                var t = p.PropertyType;
                var scalarText = opt.ScalarValue;
                object tobj = null;

                if (t.IsEnum)
                {
                    // Enum.Parse is case-sensitive and accepts comma-separated names, which
                    // matches what ToString writes for a flags value such as "Read, Write".
                    tobj = Enum.Parse(t, scalarText);
                }
                else if (t.Namespace == "System")
                {
                    // Types implementing IConvertible, such as int, bool, DateTime and string, go
                    // through Convert.ChangeType. Others, such as Guid, TimeSpan or Nullable<T>,
                    // use their TypeConverter; for example, "00:05:00" becomes a five-minute
                    // TimeSpan and "5" becomes an int? of 5.
                    tobj = typeof(IConvertible).IsAssignableFrom(t) ? Convert.ChangeType(scalarText, t) : TypeDescriptor.GetConverter(t).ConvertFromString(scalarText);
                }

                // A scalar for a type that is neither an enum nor in System stays null, so the
                // property is left unset.
                return tobj;
            }
            else if (opt.VectorValue != null)
            {
                //ベクタ項目は配列XMLに含まれているオプションもしくはジェネリッククラスや継承を含むオプション
                //スキーマ属性のチェック判定はない
                var p = targetType.GetProperty(opt.Name, bindingFlags);

                if (p == null || !p.CanRead || !p.CanWrite)
                {
                    return null;
                }

                var t = p.PropertyType;

                object target = null;

                // 配列の処理
                if (t.IsArray)
                {
                    target = OptionsToArrayEntity(t, opt, bindingFlags);
                }

                // ジェネリック型の場合の処理
                else if (t.IsGenericType)
                {
                    //ジェネリッククラス(例:List<T>)で定義されているプロパティなのでT:型にする。
                    Type gtype = t.GetGenericTypeDefinition();
                    if (!gtype.IsGenericTypeDefinition)
                    {
                        //指定したT:型が解決できない。
                        //スキーマ属性のチェック判定はない
                        return null;
                    }

                    // The open definition is closed again with the property's own type arguments,
                    // so List<string> gives List<> and then List<string> again.
                    target = OptionsToGenericEntity(gtype.MakeGenericType(t.GetGenericArguments()), opt, bindingFlags);

                }
                else
                // 単一のオブジェクトの場合
                {
                    var dm = SingletoneBase<DerivedClassManager>.GetInstance();

                    // If a type name was recorded, DerivedClassManager resolves it against the
                    // declared type; otherwise the declared type is built.
                    t = string.IsNullOrEmpty(opt.Type) ? t : dm.GetLoadedTypesByFullName(t, opt.Type);
                    target = ToDerivedObject(t, opt.VectorValue, bindingFlags);

                }

                return target;
            }
            else
            {
                // Nodes with neither a scalar nor children, written for null elements or
                // unconvertible values, come back as null and are skipped.
                return null;
            }
        }

        private static object OptionsToArrayEntity(Type arrayType, Option opt, BindingFlags bindingFlags)
        {
            var optionList = opt.VectorValue;
            var elementType = arrayType.GetElementType();
            // The array length is the number of child nodes, and a one-dimensional array type's
            // first constructor takes that length.
            ConstructorInfo[] constructorInfos = arrayType.GetConstructors();
            //配列はサイズが決定している必要があるからオプションの個数で作成する
            var instance = constructorInfos[0].Invoke(new object[] { optionList.Count });
            MethodInfo setMethod = instance.GetType().GetMethod("SetValue", new Type[] { elementType, typeof(int) });
            for (int i = 0; i < optionList.Count; ++i)
            {
                object param = null;
                if (optionList[i].ScalarValue != null)
                {
                    // Scalars of element types outside System that are not enums leave param null,
                    // so that slot holds null or zero.
                    if (elementType.Namespace == "System")
                    {
                        param = Convert.ChangeType(optionList[i].ScalarValue, elementType);
                    }
                    else if (elementType.IsEnum)
                    {
                        param = Enum.Parse(elementType, optionList[i].ScalarValue);
                    }
                }
                else if (optionList[i].VectorValue != null)
                {
                    if (elementType.IsGenericType)
                    {
                        Type gtype = elementType.GetGenericTypeDefinition();
                        if (!gtype.IsGenericTypeDefinition)
                        {
                            // Skipping the SetValue call leaves this slot at the element type's
                            // default value.
                            continue;
                        }

                        param = OptionsToGenericEntity(gtype.MakeGenericType(elementType.GetGenericArguments()), optionList[i], bindingFlags);
                    }
                    else
                    {
                        var dm = SingletoneBase<DerivedClassManager>.GetInstance();
                        // The subclass is chosen from the recorded name, as in the other rebuild
                        // paths.
                        var elemType = string.IsNullOrEmpty(optionList[i].Type) ? elementType : dm.GetLoadedTypesByFullName(elementType, optionList[i].Type);
                        param = ToDerivedObject(elemType, optionList[i].VectorValue, bindingFlags);
                    }
                }

                // Each element is stored at its node's position through SetValue(value, index).
                setMethod.Invoke(instance, new object[] { param, i });
            }

            return instance;
        }
    }
}
