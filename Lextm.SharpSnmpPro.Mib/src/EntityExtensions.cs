using System.IO;
using System.Text;

namespace Lextm.SharpSnmpPro.Mib
{
    /// <summary>
    /// Provides conveniences.
    /// </summary>
    public static class EntityExtensions
    {
        /// <summary>
        ///  Formatted description.
        /// </summary>
        /// <param name="entity">The entity.</param>
        /// <returns>Formatted description.</returns>
        [System.CLSCompliant(false)]
        public static string DescriptionFormatted(this IEntity entity)
        {
            if (string.IsNullOrWhiteSpace (entity?.Description))
            {
                return string.Empty;
            }

            var reader = new StringReader(entity.Description.Trim('"'));
            var sb = new StringBuilder();
            string line;
            while ((line = reader.ReadLine()) != null)
            {
                var length = sb.Length;
                if (length > 0 && sb[length - 1] != ' ')
                {
                    sb.Append(' ');
                }
                sb.Append(line.TrimStart());
            }

            return sb.ToString();
        }

        /// <summary>
        /// Gets ObjectIdentifier for an <see cref="IEntity"/>.
        /// </summary>
        /// <remarks>
        /// Usually you may call directly <see cref="IEntity.ObjectIdentifier"/> to do the same thing.
        /// </remarks>
        /// <param name="entity">The entity.</param>
        /// <returns></returns>
        [System.CLSCompliant(false)]
        public static uint[] GetObjectIdentifier(this IEntity entity)
        {
            if (entity.ObjectIdentifier == null)
            {
                entity.Validate();
            }

            return entity.ObjectIdentifier;
        }
    }
}
