/*
 * Defines attributes that give enum members display names, either literal text or localized
 * AppText, plus static lookups. DisplayNameAttribute maps a member to its name and back by
 * scanning all members. ObsoleteDisplayNameAttribute may appear several times on one member and
 * reports all of its names.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ALog.Domain.Common.Resources;

namespace ALog.Domain.Common
{
    /// <summary>
    /// AllowMultiple lets one member carry several of these, and GetNames returns all of them.
    /// </summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public class ObsoleteDisplayNameAttribute : DisplayNameAttributeBase
    {
        public ObsoleteDisplayNameAttribute(string name) : base(name) { }
        public ObsoleteDisplayNameAttribute(AppTextID name, params object[] args) : base(name, args) {  }

        public static IEnumerable<string> GetNames(Enum value)
        {
            var type = value.GetType();
            var name = Enum.GetName(type, value);
            var names =
                (ObsoleteDisplayNameAttribute[]) type.GetField(name).GetCustomAttributes(typeof (ObsoleteDisplayNameAttribute), false);
            return names.Select(a => a.Name);
        }
    }

    public class DisplayNameAttribute : DisplayNameAttributeBase
    {
        public DisplayNameAttribute(string name) : base(name) { }
        public DisplayNameAttribute(AppTextID name, params object[] args) : base(name, args) { }

        /// <summary>
        /// Takes the first DisplayNameAttribute on the member, so the value must be a single
        /// defined member that carries one.
        /// </summary>
        public static string GetName(Enum value)
        {
            var type = value.GetType();
            var name = Enum.GetName(type, value);
            var names =
                (DisplayNameAttribute[]) type.GetField(name).GetCustomAttributes(typeof (DisplayNameAttribute), false);
            return names[0].Name;
        }

        /// <summary>
        /// Reverse lookup by exact, case-sensitive match against each member's display name. With
        /// no match the result is default(TEnum), the member with value 0 if one exists. Every
        /// member of TEnum must carry a DisplayNameAttribute.
        /// </summary>
        public static TEnum GetValue<TEnum>(string name)
        {
            var enumType = typeof(TEnum);
            var list = Enum.GetValues(enumType).Cast<TEnum>();
            return list.FirstOrDefault(value =>
            {
                var nameOfValue = Enum.GetName(enumType, value);
                var names =
                    (DisplayNameAttribute[])enumType.GetField(nameOfValue).GetCustomAttributes(typeof(DisplayNameAttribute), false);
                var nameOfValue2 = names[0].Name;
                return nameOfValue2 == name;
            });
        }
    }

    public abstract class DisplayNameAttributeBase : Attribute
    {
        //using Name => ToString in UI
        public string Name => NameText.ToString();
        /// <summary>
        /// Set once by a constructor; Name converts it with ToString on every read, so the shown
        /// text is whatever AppText yields at that moment.
        /// </summary>
        public AppText NameText { get; }

        protected DisplayNameAttributeBase(string name)
        {
            NameText = new AppText(name);
        }

        protected DisplayNameAttributeBase(AppTextID name, params object[] args)
        {
            NameText = AppTextIDHelper.ToText(name, args);
        }
    }
}
