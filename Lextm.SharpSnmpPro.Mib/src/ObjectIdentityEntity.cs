/*
 * ObjectIdentityEntity stands for a node in the identifier tree known only by its parent and its
 * number under that parent. Create builds it from those two values plus the module. Validate first
 * runs the shared validator with its IdComponentList, then looks through all constructs for an
 * entity with the same number whose parent has the same numeric identifier, and throws if none is
 * found. Equality compares parent, value and module, and the hash uses Value.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace Lextm.SharpSnmpPro.Mib;

/// <summary>
/// Represents an object identity entity.
/// </summary>
[DebuggerDisplay("{Module.Name}::{Name}")]
internal class ObjectIdentityEntity : IEntity, IConstruct, IValidatable, System.IEquatable<ObjectIdentityEntity>
{
  Lextm.SharpSnmpPro.Mib.VerificationStatus _status;
  string _name;
  int _line;
  int _charPositionInLine;
  Lextm.SharpSnmpPro.Mib.Module _module;
  IEntity _parent;
  Lextm.SharpSnmpPro.Mib.IdComponentList _idComponentList;
  uint _value;
  uint[] _objectIdentifier;

  public Lextm.SharpSnmpPro.Mib.VerificationStatus Status
  {
    get { return _status; }
    set { _status = value; }
  }

  public string Name
  {
    get { return _name; }
    set { _name = value; }
  }

  public int Line
  {
    get { return _line; }
    set { _line = value; }
  }

  public int CharPositionInLine
  {
    get { return _charPositionInLine; }
    set { _charPositionInLine = value; }
  }

  public Lextm.SharpSnmpPro.Mib.Module Module
  {
    get { return _module; }
    set { _module = value; }
  }

  public IEntity Parent
  {
    get { return _parent; }
    set { _parent = value; }
  }

  public Lextm.SharpSnmpPro.Mib.IdComponentList IdComponentList
  {
    get { return _idComponentList; }
    // The next-to-last component becomes the parent and the last one becomes Value; for example,
    // [iso(1), org(3), dod(6)] gives Parent = OidEntity.Create(Module, "org", 3, this) and Value
    // 6. Fewer than two components leaves no parent to index.
    set
    {
      _idComponentList = value;
      int count = _idComponentList.IdComponents.Count;
      Parent = OidEntity.Create(Module, _idComponentList.IdComponents[count - 2].Name, (uint)_idComponentList.IdComponents[count - 2].Number, this);
      Value = (uint)_idComponentList.IdComponents[count - 1].Number;
    }
  }

  public uint Value
  {
    get { return _value; }
    set { _value = value; }
  }

  /// <summary>
  /// Get the numerical ids.
  /// </summary>
  [System.Obsolete("Please use GetObjectIdentifier method.")]
  public uint[] ObjectIdentifier
  {
    get { return _objectIdentifier; }
    set { _objectIdentifier = value; }
  }

  public void Validate(ICollection<IConstruct> constructs, Lextm.SharpSnmpPro.Mib.Validation.ErrorRegistry er)
  {
    // This overload is given the IdComponentList, unlike the one OidEntity uses.
    Validation.Validator.Validate(this, IdComponentList, constructs, er);

    // The private Validate(IConstruct) overload is the predicate, so the search stops at the first
    // construct that matches.
    if (constructs.FirstOrDefault(Validate) == null)
    {
      throw new InvalidEntityException(Strings.UnknownObjectIdentityMessage() + Name);
    }
  }

  public bool Equals(ObjectIdentityEntity other)
  {
    return Equals(this, other);
  }

  public override int GetHashCode()
  {
    return Value.GetHashCode();
  }

  public override bool Equals(object obj)
  {
    return Equals(this, obj as ObjectIdentityEntity);
  }

  VerificationStatus IEntity.Verified
  {
    get { return Status; }
    set { Status = value; }
  }

  IdComponentList IEntity.Values
  {
    get { return IdComponentList; }
    set { IdComponentList = value; }
  }

  string IEntity.Description => string.Empty;

  public string Identifier => Name;

	public string QualifiedName => string.Empty;

	public EntityStatus EntityStatus => EntityStatus.Unknown;

	/// <summary>
	/// The object casts keep the null and reference checks from calling back into the overloaded
	/// operators; Parent is compared with IEntity's ==.
	/// </summary>
	static bool Equals(ObjectIdentityEntity left, ObjectIdentityEntity right)
  {
    object obj1 = left;
    object obj2 = right;
    if (obj1 == obj2)
    {
      return true;
    }
    if (obj1 is null || obj2 is null)
    {
      return false;
    }

    return left.Parent == right.Parent && left.Value == right.Value && left.Module == right.Module;
  }

  public static bool operator ==(ObjectIdentityEntity left, ObjectIdentityEntity right)
  {
    return Equals(left, right);
  }

  public static bool operator !=(ObjectIdentityEntity left, ObjectIdentityEntity right)
  {
    return !(left == right);
  }

  /// <summary>
  /// Instances come only from this factory, which passes its arguments straight to the private
  /// constructor.
  /// </summary>
  internal static IEntity Create(IEntity parent, uint value, Module module)
  {
    return new ObjectIdentityEntity(parent, value, module);
  }

  ObjectIdentityEntity(IEntity parent, uint value, Module module)
  {
    Parent = parent;
    Value = value;
    Module = module;
  }

  bool Validate(IConstruct construct)
  {
    // With false passed, GetEntity yields null for constructs that give no entity, and those
    // constructs are skipped.
    var oi = Validation.Validator.GetEntity(construct, false);
    return oi is not null && oi.Value == Value && EntityExtensions.GetObjectIdentifier(Parent).SequenceEqual(EntityExtensions.GetObjectIdentifier(oi.Parent));
  }
}
