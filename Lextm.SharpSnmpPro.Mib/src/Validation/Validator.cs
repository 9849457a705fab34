/*
 * Shared checks of the entities: the three root nodes, placing an entity under its parent (which
 * gives it its numeric identifier), and finding the entity a construct stands for.
 */
using System.Collections.Generic;
using System.Linq;

namespace Lextm.SharpSnmpPro.Mib.Validation
{
    public static class Validator
    {
        public static readonly IEntity Ccitt = Root("ccitt", 0);

        public static readonly IEntity Iso = Root("iso", 1);

        public static readonly IEntity JointIsoCcitt = Root("joint-iso-ccitt", 2);

        private static IEntity Root(string name, uint value)
        {
            return new ObjectIdentityMacro(null, name, null, value, true)
            {
                ObjectIdentifier = new[] { value },
                Verified = VerificationStatus.Verified
            };
        }

        /// <summary>
        /// Checks an entity whose place is given by name only; one without a parent has nothing to
        /// compute here.
        /// </summary>
        public static void Validate(IEntity entity, ICollection<IConstruct> constructs, ErrorRegistry registry)
        {
            if (entity.Parent != null)
            {
                Validate(entity, entity.Values, constructs, registry);
            }
        }

        /// <summary>
        /// Replaces a parent known by name only with the entity of that name, then computes the
        /// entity's identifier from its parent's.
        /// </summary>
        public static void Validate(IEntity entity, IdComponentList values, ICollection<IConstruct> constructs, ErrorRegistry registry)
        {
            var parent = entity.Parent;
            if (parent is OidEntity)
            {
                var known = constructs.Where(item => item.Name == parent.Name && !(item is OidEntity))
                    .Select(item => GetEntity(item, false))
                    .FirstOrDefault(item => item != null && item != entity);
                if (known != null)
                {
                    entity.Parent = known;
                }
            }

            try
            {
                entity.Validate();
                entity.Verified = VerificationStatus.Verified;
            }
            catch (InvalidEntityException)
            {
                entity.Verified = VerificationStatus.Failed;
                registry?.AddError(ErrorCategory.MissingParent, entity.Name + Strings.ParentNotFound + parent?.Name, entity);
                throw;
            }
        }

        /// <summary>
        /// The entity a construct stands for: itself, or the macro of an assignment. When none,
        /// null, or with <paramref name="required"/> an <see cref="InvalidEntityException"/>.
        /// </summary>
        public static IEntity GetEntity(IConstruct construct, bool required)
        {
            var result = construct as IEntity ?? (construct as OidAssignment)?.TypeInName as IEntity;
            if (result == null && required)
            {
                throw new InvalidEntityException(Strings.UnknownEntityMessage() + construct?.Name);
            }

            return result;
        }
    }
}
