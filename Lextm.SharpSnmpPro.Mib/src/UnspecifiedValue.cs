namespace Lextm.SharpSnmpPro.Mib
{
    /// <summary>
    /// A value without content.
    /// </summary>
    internal class UnspecifiedValue : ISmiValue
    {
    }
}
