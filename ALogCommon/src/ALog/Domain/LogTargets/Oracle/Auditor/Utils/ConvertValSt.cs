/*
 * Decides whether a dotted five-part version string is strictly newer than a baseline. It returns
 * XML when the version is newer and OS otherwise; by default the baseline is
 * OraAuditConst.audit_XML_ver.
 */
using ALog.Domain.Common;
using ALog.Domain.LogTargets.Oracle.Auditor.Common;
using System;

namespace ALog.Domain.LogTargets.Oracle.Auditor.Utils
{
    public static class ConvertValSt
    {
        public static TRACE_OUT_TYPE convertAuditType(String argVer)
        {
            return convertAuditType(argVer, OraAuditConst.audit_XML_ver);
        }

        /// <summary>
        /// Parses both strings as five integers and compares them leftmost first, stopping at the
        /// first difference. For example, "12.2.0.1.0" against "12.1.0.2.0" is newer at the second
        /// part and gives XML, while an equal version gives OS. A non-numeric part makes int.Parse
        /// throw, and the baseline needs at least five parts.
        /// </summary>
        public static TRACE_OUT_TYPE convertAuditType(String argVer, String XMLStdVer)
        {
            TRACE_OUT_TYPE auditType = TRACE_OUT_TYPE.OS;
            String[] verArr = argVer.Split('.');

            // Input without exactly five parts returns OS before any parsing.
            if (verArr.Length != 5)//　不正な文字であれば、とりあえずTEXTとして返却する
                return auditType;
            int version1 = int.Parse(verArr[0]);
            int version2 = int.Parse(verArr[1]);
            int version3 = int.Parse(verArr[2]);
            int version4 = int.Parse(verArr[3]);
            int version5 = int.Parse(verArr[4]);



            String[] baselineParts = XMLStdVer.Split('.');
            int baseline1 = int.Parse(baselineParts[0]);
            int baseline2 = int.Parse(baselineParts[1]);
            int baseline3 = int.Parse(baselineParts[2]);
            int baseline4 = int.Parse(baselineParts[3]);
            int baseline5 = int.Parse(baselineParts[4]);
            bool isNewer = false;
            if (version1 > baseline1)
            {
                isNewer = true;
            }
            else if (version1 == baseline1)
            {
                if (version2 > baseline2)
                {
                    isNewer = true;
                }
                else if (version2 == baseline2)
                {
                    if (version3 > baseline3)
                    {
                        isNewer = true;
                    }
                    else if (version3 == baseline3)
                    {
                        if (version4 > baseline4)
                        {
                            isNewer = true;
                        }
                        else if (version4 == baseline4)
                        {
                            if (version5 > baseline5)
                            {
                                isNewer = true;
                            }
                        }
                    }
                }
            }
            if (isNewer)
            {
                auditType = TRACE_OUT_TYPE.XML;
            }
            return auditType;

        }
    }
}
