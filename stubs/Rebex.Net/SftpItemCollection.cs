// Stand-in for Rebex.Net.SftpItemCollection (outside library not used here), written from the
// project's callers: the entries of one remote directory listing.
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Rebex.Net
{
    public class SftpItemCollection : ReadOnlyCollection<SftpItem>
    {
        internal SftpItemCollection(IList<SftpItem> items) : base(items)
        {
        }
    }
}
