/*
 * Reads the header signature and extension name attached to each CompressedType value and answers
 * questions about types and extensions. Signatures come from a HeaderSignatureAttribute on the
 * enum field, found by reflection through a FlyweightConverter, and ArchiverUtil's binary
 * detection depends on them.
 */
using System;
using System.Linq;
using System.Reflection;

namespace ALog.Domain.Common.Utilities
{
    public class HeaderSignatureAttribute : Attribute
    {
        public byte[] HeaderSignature { get; }

        public HeaderSignatureAttribute(byte[] signature)
        {
            HeaderSignature = signature;
        }
    }

    public static class CompressedTypeExtend
    {
        static readonly FlyweightConverter<CompressedType, byte[]> KeyEnumToSignatureBytes
            = new FlyweightConverter<CompressedType, byte[]>((cType) => SearchSignature(cType));

        private static byte[] SearchSignature(CompressedType cType)
        {
            HeaderSignatureAttribute attribute = ((FieldInfo)cType.GetType().GetField(cType.ToString()))
                .GetCustomAttributes(typeof(HeaderSignatureAttribute), false)
                .Cast<HeaderSignatureAttribute>()
                .FirstOrDefault();

            // A value without the attribute gets an empty array, which GetCompressedTypeByBinary
            // treats as having no signature and skips.
            return attribute == null ? new byte[0] : attribute.HeaderSignature;
        }

        public static byte[] GetHeaderSignature(this CompressedType cType)
        {
            return KeyEnumToSignatureBytes.Convert(cType);
        }

        public static string GetHeaderSignatureHexStr(this CompressedType cType)
        {
            // For bytes {0xAB, 0x01}, BitConverter gives AB-01, which becomes ab01.
            return BitConverter.ToString(GetHeaderSignature(cType))
                .Replace("-", string.Empty)
                .ToLowerInvariant();
        }

        public static string GetExtension(this CompressedType cType)
        {
            return ExtensionNameAttribute.GetName(cType);
        }

        public static bool IsCompressed(this CompressedType cType)
        {
            return cType != CompressedType.NotCompressed;
        }

		public static bool IsValidExetension(string inParam)
		{
			if (string.IsNullOrEmpty(inParam))
				return false;

			// The match is exact and case-sensitive, and values whose extension name is empty can
			// never match.
			return Enum.GetValues(typeof(CompressedType)).Cast<CompressedType>()
				.Where(a => !string.IsNullOrEmpty(GetExtension(a)))
				.Any(item => GetExtension(item) == inParam);
		}
    }
}
