/*
 * Detects how a file is compressed and unpacks bzip2 and gzip files. The Apf type is recognised by
 * file extension, and every other type by matching the file's first bytes against the header
 * signatures that CompressedTypeExtend reads from the enum. The array of candidate types and the
 * largest signature length are computed once, when the class is first used. Both decompressors
 * hand a SharpZipLib input stream to one shared copy routine, and MakeExtractFileName names the
 * output file.
 */
using ICSharpCode.SharpZipLib.BZip2;
using ICSharpCode.SharpZipLib.Core;
using ICSharpCode.SharpZipLib.GZip;
using System;
using System.IO;
using System.Linq;

namespace ALog.Domain.Common.Utilities
{
    public class ArchiverUtil
    {
        private const int BUFFER_SIZE = 4096;

        private static readonly CompressedType[] availableArchiveCompressedType = Enum.GetValues(typeof(CompressedType))
            .Cast<CompressedType>()
            .Where(a => a != CompressedType.NotCompressed || a != CompressedType.Apf)
            .ToArray();

        /// <summary>
        /// Length of the header read in GetCompressedTypeByBinary, so that the longest signature
        /// can be compared after a single read.
        /// </summary>
        private static readonly int MaxSignatureSize = availableArchiveCompressedType
            .Select(a => a.GetHeaderSignature().Length).Max();

        public static CompressedType GetCompressedTypeEx(string filePath)
        {
            // Apf is decided only by extension; its header bytes are never inspected.
            if (GetCompressedTypeByFileExtension(filePath) == CompressedType.Apf)
            {
                return CompressedType.Apf;
            }

            return GetCompressedTypeByBinary(filePath);
        }

        public static CompressedType GetCompressedTypeByFileExtension(string filePath)
        {
            string ext = Path.GetExtension(filePath)?.ToLowerInvariant() ?? string.Empty;
            // The extension is lowercased before the exact comparison. When no type matches,
            // FirstOrDefault yields the enum's default value.
            return availableArchiveCompressedType
                .FirstOrDefault(a => a.GetExtension() == ext);
        }

        public static CompressedType GetCompressedTypeByBinary(string filePath)
        {
            byte[] buffer = new byte[MaxSignatureSize];

            using (FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                fs.Read(buffer, 0, buffer.Length);
            }

            // Types are tried in enum order, and the first signature that matches the start of the
            // buffer wins; types with no signature are skipped.
            foreach (CompressedType cType in availableArchiveCompressedType)
            {
                byte[] fileSignature = cType.GetHeaderSignature();

                if (fileSignature.Length == 0) continue;

                if (buffer.Take(fileSignature.Length).SequenceEqual(fileSignature))
                {
                    return cType;
                }
            }

            return CompressedType.NotCompressed;
        }

        public static void DecompressBz2(string dstFilePath, string srcFilePath)
        {
            DecompressInflatable(dstFilePath, srcFilePath, (fs) => new BZip2InputStream(fs));
        }

        public static void DecompressGz(string dstFilePath, string srcFilePath)
        {
            DecompressInflatable(dstFilePath, srcFilePath, (fs) => new GZipInputStream(fs));
        }

        /// <summary>
        /// The streams are disposed in reverse order (output, decompressor, source).
        /// FileMode.CreateNew makes the copy throw an IOException rather than overwrite an existing
        /// destination.
        /// </summary>
        private static void DecompressInflatable(string dstFilePath, string srcFilePath, Func<FileStream, Stream> streamConstructor)
        {
            byte[] tempBuffer = new byte[BUFFER_SIZE];

            //FileStream으로 직접 접근해야하므로 잠금
            using (FileStream srcFileStream = FileUtil.Open(srcFilePath, FileMode.Open, FileAccess.Read, FileShare.Read))
            //FileStream이 InflateableInputStream 해결하기 때문에 외부에서 Dispose
            //외부에서 Dispose 하지 않으면 삭제되기 전까지 잠김
            using (Stream decompStream = streamConstructor.Invoke(srcFileStream))
            using (FileStream dstFileStream = new FileStream(dstFilePath, FileMode.CreateNew, FileAccess.Write))
            {
                StreamUtils.Copy(decompStream, dstFileStream, tempBuffer);
            }
        }

        public static string MakeExtractFileName(string fileName)
        {
            string ext = Path.GetExtension(fileName)?.ToLowerInvariant();

            // A name with a registered extension just loses it. For example, a.txt becomes
            // a.txt.extracted when .txt is not a registered extension.
            if(CompressedTypeExtend.IsValidExetension(ext))
            {
                return Path.GetFileNameWithoutExtension(fileName);
            }
            else
            {
                return Path.GetFileName(fileName) + ".extracted";
            }
        }
    }
}
