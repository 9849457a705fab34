/*
 * Reads and writes an object's properties by the names in their ActiveDirectoryItemAttribute tags.
 * Reads use compiled getters cached per declared type T and lowercased name, and the first miss
 * builds getters for every tagged property of T. Writes scan T's properties on each call and
 * convert the text before assigning it.
 */
using System;
using System.Collections.Concurrent;
using System.Linq.Expressions;
using System.Reflection;

namespace ALog.Domain.Common.User {
	/// <summary>
	/// ActiveDirectoryItemAttributeクラス。
	/// </summary>
	[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
	public class ActiveDirectoryItemAttribute : Attribute {
		public string Name { get; set; }

		public ActiveDirectoryItemAttribute(string name) {
			Name = name;
		}

		public bool IsEqualName(string targetName) {
			return Name.EqualsCI(targetName);
		}

		private static readonly ConcurrentDictionary<PropertyKey, Func<object, object>> getterCache =
			new ConcurrentDictionary<PropertyKey, Func<object, object>>();

		/// <summary>
		/// Tuple gives value equality over the type and the lowercased name, so keys that differ
		/// only in case reach the same entry.
		/// </summary>
		private class PropertyKey : Tuple<Type, string> {
			public PropertyKey(Type type, string attributeName) : base(type, attributeName.ToLowerInvariant()) {
			}
		}

		public static object GetAttribute<T>(T obj, string key) {
			if(getterCache.TryGetValue(new PropertyKey(typeof(T), key),out var getter)) {
				return getter(obj);
			}

			var objParam = Expression.Parameter(typeof(object));
			foreach(var pi in typeof(T).GetProperties()) {
				var attr = Attribute.GetCustomAttribute(pi, typeof(ActiveDirectoryItemAttribute)) as ActiveDirectoryItemAttribute;
				if(attr != null) {
					// The getter casts its argument to T, so it is keyed by the static type T and
					// not by obj's runtime type.
					var body = Expression.Convert(Expression.Property(Expression.Convert(objParam, typeof(T)), pi.Name), typeof(object));
					LambdaExpression expr = Expression.Lambda(body, objParam);
					// TryAdd keeps the first getter when two properties share a name or another
					// thread has already added it.
					getterCache.TryAdd(new PropertyKey(typeof(T), attr.Name), (Func<object, object>)expr.Compile());
				}
			}
			if(getterCache.TryGetValue(new PropertyKey(typeof(T), key), out var result)) {
				return result(obj);
			} else {
				// Each miss rebuilds every getter of T before throwing.
				throw new ArgumentException("Attribute " + key + " is not found.");
			}
		}

		public static void SetAttribute<T>(T obj, string key, string value) {
			foreach(var pi in typeof(T).GetProperties()) {
				var attr = Attribute.GetCustomAttribute(pi, typeof(ActiveDirectoryItemAttribute)) as ActiveDirectoryItemAttribute;
				if(attr != null && attr.IsEqualName(key)) {
					var unabbreviate = Nullable.GetUnderlyingType(pi.PropertyType);
					if(unabbreviate != null) {
						if(string.IsNullOrEmpty(value)) {
							pi.SetValue(obj, null, null);
						} else {
							SetValue(obj, pi, value, unabbreviate);
						}
					} else {
						SetValue(obj, pi, value, pi.PropertyType);
					}
					// Only the first matching property is set, and an unknown key leaves obj
					// unchanged.
					break;
				}
			}
		}

		private static void SetValue(object obj, PropertyInfo propertyInfo, string value, Type type) {
			if(type.IsEnum) {
				// Numeric text such as "2" goes through Enum.ToObject, and any other text is
				// parsed as a member name.
				propertyInfo.SetValue(obj,
					long.TryParse(value, out var longValue) ? Enum.ToObject(type, longValue) : Enum.Parse(type, value), null);
			} else {
				propertyInfo.SetValue(obj, Convert.ChangeType(value, type), null);
			}
		}
	}
}
