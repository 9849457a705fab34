/*
 * Compression formats, each tagged with its file extension and, for Zip, Gz and Bz2, the leading
 * header bytes that identify it.
 */
namespace ALog.Domain.Common.Utilities
{
    public enum CompressedType
    {
        [ExtensionName("")]
        NotCompressed = 0,

        [ExtensionName(".zip")]
        [HeaderSignature(new byte[] { 0x50, 0x4b, 0x03, 0x04 })]
        Zip = 1,

        [ExtensionName(".gz")]
        [HeaderSignature(new byte[] { 0x1F, 0x8B })]
        Gz = 2,

        [ExtensionName(".bz2")]
        [HeaderSignature(new byte[] { 0x42, 0x5A, 0x68 })]
        Bz2 = 3,

        [ExtensionName(".apf")]
        Apf = 4
    }
}
