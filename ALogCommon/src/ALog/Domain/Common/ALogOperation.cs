/*
 * Lists the display names of OperationType values that belong to given TargetServerType values.
 * The single-type overload walks the enum sorted by DisplayOrderAttribute.Order and lazily yields
 * the names of members whose ProductTypeAttribute includes that type. The list overload gathers
 * those sequences type by type and removes duplicates.
 */
using ALog.Domain.Common.Utilities;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ALog.Domain.Common
{
    /// <summary>
    /// ALogのオペレーション定数を定義
    /// </summary>
    public class ALogOperation
    {
        /// <summary>
        /// 指定TargetServerTypeに含まれるオペレーション名称のリストを取得
        /// </summary>
        /// <param name="targetServerTypeList"></param>
        /// <returns></returns>
        public static List<string> GetOperationList(IEnumerable<TargetServerType> targetServerTypeList)
        {
            List<string> retList = new List<string>();

            foreach (var targetServerType in targetServerTypeList)
            {
                retList.AddRange(ALogOperation.GetOperationList(targetServerType));
            }

            // Distinct keeps the first occurrence, so a name shared by two types stays where the
            // first type's sequence placed it.
            return retList.Distinct().ToList();
        }

        /// <summary>
        /// 指定TargetServerTypeに含まれるオペレーション名称のリストを取得
        /// </summary>
        public static IEnumerable<string> GetOperationList(TargetServerType productType)
        {
            // OrderBy is stable, so operations with equal Order keep the sequence from
            // Enum.GetValues.
            var operationCollection = Enum.GetValues(typeof(OperationType)).Cast<OperationType>()
                                       .OrderBy(t => t.GetAttribute<DisplayOrderAttribute>().Order);

            foreach (OperationType operationType in operationCollection)
            {
                if (ProductTypeAttribute.GetTargetServerType(operationType).Contains(productType))
                {
                    yield return DisplayNameAttribute.GetName(operationType);
                }
            }
            yield break;
        }
    }
}
