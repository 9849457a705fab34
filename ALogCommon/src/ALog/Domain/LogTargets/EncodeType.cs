/*
 * Encoding of collected logs; zero means Undefined.
 */
namespace ALog.Domain.LogTargets
{
    public enum EncodeType
    {
		Undefined = 0,
		Zip = 1,
        Apf = 2,
		Static = 3
    }
}
