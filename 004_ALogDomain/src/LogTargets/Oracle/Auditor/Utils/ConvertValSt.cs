using ALog.Domain.Common;
using System;

namespace ALog.Domain.LogTargets.Oracle.Auditor.Utils
{
    public static class ConvertValSt
    {
        public static TRACE_OUT_TYPE convertAuditType(String argVer)
        {
            return convertAuditType(argVer, "10.2.0.4.7");
        }

        public static TRACE_OUT_TYPE convertAuditType(String argVer, String XMLStdVer)
        {
            TRACE_OUT_TYPE auditType = TRACE_OUT_TYPE.OS;
            String[] verArr = argVer.Split('.');

            if (verArr.Length != 5)//　不正な文字であれば、とりあえずTEXTとして返却する
                return auditType;
            int arg1 = int.Parse(verArr[0]);
            int arg2 = int.Parse(verArr[1]);
            int arg3 = int.Parse(verArr[2]);
            int arg4 = int.Parse(verArr[3]);
            int arg5 = int.Parse(verArr[4]);



            String[] XMLStdverArr = XMLStdVer.Split('.');
            int issue1 = int.Parse(XMLStdverArr[0]);
            int issue2 = int.Parse(XMLStdverArr[1]);
            int issue3 = int.Parse(XMLStdverArr[2]);
            int issue4 = int.Parse(XMLStdverArr[3]);
            int issue5 = int.Parse(XMLStdverArr[4]);
            bool _flg = false;
            if (arg1 > issue1)
            {
                _flg = true;
            }
            else if (arg1 == issue1)
            {
                if (arg2 > issue2)
                {
                    _flg = true;
                }
                else if (arg2 == issue2)
                {
                    if (arg3 > issue3)
                    {
                        _flg = true;
                    }
                    else if (arg3 == issue3)
                    {
                        if (arg4 > issue4)
                        {
                            _flg = true;
                        }
                        else if (arg4 == issue4)
                        {
                            if (arg5 > issue5)
                            {
                                _flg = true;
                            }
                        }
                    }
                }
            }
            if (_flg)
            {
                auditType = TRACE_OUT_TYPE.XML;
            }
            return auditType;

        }
    }
}
