/*
 * The library's own interfaces and enums, written from their uses in the other files.
 */
using System.Collections.Generic;
using System.Text;
using Lextm.SharpSnmpLib;
using Lextm.SharpSnmpPro.Mib.Validation;

namespace Lextm.SharpSnmpPro.Mib
{
    /// <summary>
    /// Anything defined in a MIB module.
    /// </summary>
    public interface IConstruct
    {
        string Name { get; set; }

        int Line { get; set; }

        int CharPositionInLine { get; set; }

        Module Module { get; set; }
    }

    /// <summary>
    /// A type.
    /// </summary>
    public interface ISmiType : IConstruct
    {
        void Append(StringBuilder typeName);
    }

    /// <summary>
    /// A value.
    /// </summary>
    public interface ISmiValue
    {
    }

    /// <summary>
    /// A construct checked against the constructs it can see.
    /// </summary>
    public interface IValidatable
    {
        void Validate(ICollection<IConstruct> knownConstructs, ErrorRegistry registry);
    }

    /// <summary>
    /// A node of the object identifier tree.
    /// </summary>
    public interface IEntity : IConstruct, IValidatable
    {
        [System.CLSCompliant(false)]
        uint Value { get; set; }

        [System.CLSCompliant(false)]
        uint[] ObjectIdentifier { get; set; }

        [System.CLSCompliant(false)]
        IEntity Parent { get; set; }

        IdComponentList Values { get; set; }

        VerificationStatus Verified { get; set; }

        string Description { get; }
    }

    /// <summary>
    /// A type that ends a type chain and tells whether data fits it.
    /// </summary>
    public interface ISatisfiableType : ISmiType
    {
        bool IsSatisfiedBy(ISnmpData data);
    }

    /// <summary>
    /// A type defined on top of another type.
    /// </summary>
    public interface IDerivedType : ISmiType
    {
        ISmiType BaseType { get; set; }
    }

    /// <summary>
    /// A type that carries a constraint of its own.
    /// </summary>
    public interface IConstraintHolder
    {
        Constraint Constraint { get; }
    }

    /// <summary>
    /// A string type.
    /// </summary>
    public interface IStringType
    {
    }

    /// <summary>
    /// Turns data of a textual convention into text.
    /// </summary>
    public interface IDecoder
    {
        string Key { get; }

        string Decode(ISnmpData data);
    }

    public enum EntityStatus
    {
        Unknown,
        Current,
        Deprecated,
        Obsolete,
        Mandatory,
        Optional
    }

    public enum VerificationStatus
    {
        NotVerified,
        Verified,
        Failed
    }

    public enum Access
    {
        NotAccessible,
        AccessibleForNotify,
        ReadOnly,
        ReadWrite,
        ReadCreate,
        WriteOnly
    }

    public enum PibAccess
    {
        NotAccessible,
        Install,
        InstallNotify,
        Notify,
        ReportOnly
    }

    public enum TagDefault
    {
        Explicit,
        Implicit,
        Automatic
    }

    public enum CharacterSet
    {
        Unknown
    }
}
