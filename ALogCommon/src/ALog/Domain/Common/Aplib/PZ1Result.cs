/*
 * Outcome of protecting or deprotecting: a numeric code plus the files written. Level maps 0 to
 * normal, 250, 215 and 216 to warning, and any other code to error; GetMessageCode formats the
 * code for display.
 */
using System;
using System.Collections.Generic;

namespace ALog.Domain.Common.Aplib
{
    public class PZ1Result
    {
        public PZ1Result()
        {
            ResultCode = 0;
            SuccessFilePaths = new List<string>();
        }

        public PZ1Result(int errorCode) : this()
        {
            ResultCode = errorCode;
        }
        
        public ResultLv Level
        {
            get
            {
                switch (ResultCode)
                {
                    case 0:
                        return ResultLv.Normal;
                    case 250:
                    case 215:
                    case 216:
                        return ResultLv.Warning;
                    default:
                        return ResultLv.Error;
                }
            }
        }

        /// <summary>
        /// Returns the same instance, so a result keeps its SuccessFilePaths when its code changes.
        /// </summary>
        public PZ1Result SetResultCode(int resultCode)
        {
            ResultCode = resultCode;
            return this;
        }
        public int ResultCode { get; set; }

        /// <summary>
        /// The code is padded to four digits after a W or E prefix. Example: 215 becomes W0215, and
        /// 7 becomes E0007.
        /// </summary>
        public string GetMessageCode()
        {
            switch (Level)
            {
                case ResultLv.Normal:
                    return "Succeeded.";
                case ResultLv.Warning:
                    return $"W{ResultCode.ToString("d4")}";
                case ResultLv.Error:
                    return $"E{ResultCode.ToString("d4")}";
                default:
                    throw new ArgumentException("this.Level is unknown.");
            }
        }
        public List<string> SuccessFilePaths { get; set; }
    }
}
