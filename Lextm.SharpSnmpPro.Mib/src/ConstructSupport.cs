/*
 * Small library types written from their uses: the entity exception, the name helpers that key
 * the object tree, and the base of constructs.
 */
using System;
using System.Linq;

namespace Lextm.SharpSnmpPro.Mib
{
    /// <summary>
    /// An entity that can't be placed or resolved.
    /// </summary>
    public class InvalidEntityException : Exception
    {
        public InvalidEntityException()
        {
        }

        public InvalidEntityException(string message) : base(message)
        {
        }
    }

    /// <summary>
    /// Base of constructs.
    /// </summary>
    public abstract class ConstructBase
    {
    }

    internal sealed class Symbols
    {
        public static readonly Symbols Exclamation = new Symbols("!");

        private readonly string _ascii;

        private Symbols(string ascii)
        {
            _ascii = ascii;
        }

        public string Ascii() => _ascii;
    }

    public static class EntityNameExtensions
    {
        /// <summary>
        /// Module-qualified name, the key of the object tree's cache.
        /// </summary>
        public static string Qualify(this IEntity entity)
        {
            return entity.GetModuleName() + Symbols.Exclamation.Ascii() + entity.Name;
        }

        public static string GetModuleName(this IEntity entity)
        {
            return entity.Module?.Name;
        }

        /// <summary>
        /// Computes the numeric identifier from the parent's one and this entity's arc.
        /// </summary>
        public static void Validate(this IEntity entity)
        {
            if (entity.Parent == null)
            {
                throw new InvalidEntityException(Strings.UnknownEntityMessage() + entity.Name);
            }

            entity.ObjectIdentifier = entity.Parent.GetObjectIdentifier().Concat(new[] { entity.Value }).ToArray();
        }
    }
}
