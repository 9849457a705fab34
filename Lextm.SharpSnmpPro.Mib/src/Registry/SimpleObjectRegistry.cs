namespace Lextm.SharpSnmpPro.Mib.Registry
{
    /// <summary>
    /// A cache for MIB files.
    /// </summary>
    public class SimpleObjectRegistry : ObjectRegistryBase
    {
        public SimpleObjectRegistry()
        {
            Tree = new ObjectTree();
        }
    }
}
