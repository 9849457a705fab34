/*
 * OidEntity stands for a named node in the identifier tree that is referred to only by an
 * identifier path. Create makes these nodes: it hands back the shared Ccitt, Iso or JointIsoCcitt
 * entities for those names, and otherwise builds a new entity at the position of the entity that
 * referred to it. Setting IdComponentList on the referring side derives Parent and Value from the
 * path. Validate passes only when a real construct with the same name exists. Equality depends on
 * Name and Module alone.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace Lextm.SharpSnmpPro.Mib;

[DebuggerDisplay("{Module.Name}::{Name}")]
class OidEntity : IEntity, IConstruct, IValidatable, IEquatable<OidEntity>
{
  VerificationStatus _status;
  string _name;
  int _line;
  int _charPositionInLine;
  Module _module;
  IEntity _parent;
  IdComponentList _idComponentList;
  uint _value;
  uint[] _objectIdentifier;

  public VerificationStatus Status
  {
    get { return _status; }
    set { _status = value; }
  }

  /// <summary>
  /// The constructor is private, so Create is the only place instances come from, and Create also
  /// sets Line, CharPositionInLine and Value.
  /// </summary>
  private OidEntity(string name, Module module)
  {
    Name = name;
    Module = module;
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

  public Module Module
  {
    get { return _module; }
    set { _module = value; }
  }

  public IEntity Parent
  {
    get { return _parent; }
    set { _parent = value; }
  }

  public IdComponentList IdComponentList
  {
    get { return _idComponentList; }
    set
    {
      // The setter needs at least two components, because the next-to-last one becomes the parent
      // and the last one is this node's number; for example, [iso(1), org(3), dod(6)] gives Parent
      // = Create(Module, "org", 3, this) and Value 6. Module must already be set.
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
  [Obsolete("Please use GetObjectIdentifier method.")]
  public uint[] ObjectIdentifier
  {
    get { return _objectIdentifier; }
    set { _objectIdentifier = value; }
  }

  public void Validate(ICollection<IConstruct> constructs, Validation.ErrorRegistry er)
  {
    // The shared validator runs first, and only after it does the name lookup follow.
    Validation.Validator.Validate(this, constructs, er);

    // get names first.
    var entityName = Name;
    String moduleName;
    // Text before the first separator is the module name and text after it is the entity name;
    // with no separator moduleName stays null.
    var index = entityName.IndexOf(Strings.NameSeparator(), StringComparison.Ordinal);
    if (index >= 0)
    {
      entityName = Name.Substring(index + 1);
      moduleName = Name.Substring(0, index);
    }
    else
    {
      entityName = Name;
      moduleName = null;
    }

    // find match
    var matches = new List<IConstruct>(from construct in constructs
                                       where construct.Name == entityName && !(construct is OidEntity)
                                       select construct);

    // A single match is accepted whatever its module. With several matches, only one whose
    // Module.Name equals the given prefix passes, so several matches with no prefix end in the
    // exception.
    if (matches.Count >= 1)
    {
      foreach (var construct in matches)
      {
        if (matches.Count == 1)
        {
          return;
        }

        // module is specified and matches.
        if (moduleName is not null && construct.Module.Name == moduleName)
        {
          return;
        }
      }
    }

    // if still no match
    throw new InvalidEntityException(Strings.UnknownEntityMessage() + Name);
  }

  public bool Equals(OidEntity other)
  {
    return Equals(this, other);
  }

  /// <summary>
  /// The hash uses Name only, which agrees with Equals because equal entities always share a Name.
  /// </summary>
  public override int GetHashCode()
  {
    return Name.GetHashCode();
  }

  public override bool Equals(object obj)
  {
    return Equals(this, obj as OidEntity);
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
	/// Both arguments are cast to object so that the null and reference checks do not call the
	/// overloaded operators back. Two nulls count as equal, one null as unequal.
	/// </summary>
	static bool Equals(OidEntity left, OidEntity right)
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

    return left.Name == right.Name && left.Module == right.Module;
  }

  public static bool operator ==(OidEntity left, OidEntity right) => Equals(left, right);

	public static bool operator !=(OidEntity left, OidEntity right) => !(left == right);

	/// <summary>
	/// A null parent reaches parent.Line below unless one of the root cases returns first. The new
	/// entity's Parent is left unset.
	/// </summary>
	internal static IEntity Create(Module module, string name, uint value, IEntity parent)
  {
    if (name == Validation.Validator.Ccitt.Name)
    {
      return Validation.Validator.Ccitt;
    }

    if (name == Validation.Validator.Iso.Name)
    {
      return Validation.Validator.Iso;
    }

    if (name == Validation.Validator.JointIsoCcitt.Name)
    {
      return Validation.Validator.JointIsoCcitt;
    }

    // An unnamed component with value 0 directly under an ObjectIdentifierMacro also resolves to
    // the shared Ccitt entity.
    if (name is null && parent is ObjectIdentifierMacro && value == 0)
    {
      return Validation.Validator.Ccitt;
    }

    var entity = new OidEntity(name, module);
    // The location is copied from the referring entity so that errors about this node point at the
    // definition that named it.
    entity.Line = parent.Line;
    entity.CharPositionInLine = parent.CharPositionInLine;
    entity.Value = value;
    return entity;
  }
}
