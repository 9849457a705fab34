/*
 * Holds either a type or a value: each constructor sets one property and leaves the other null,
 * and the private setters keep both fixed afterwards.
 */
namespace Lextm.SharpSnmpPro.Mib;

/// <summary>
/// Represents a type or value.
/// </summary>
public class TypeOrValue
{
    /// <summary>
    /// Creates an instance.
    /// </summary>
    public TypeOrValue(ISmiType type)
    {
        Type = type;
    }

    /// <summary>
    /// Creates an instance.
    /// </summary>
    public TypeOrValue(ISmiValue value)
    {
        Value = value;
    }

    public ISmiType Type { get; private set; }

	public ISmiValue Value { get; private set; }
}
