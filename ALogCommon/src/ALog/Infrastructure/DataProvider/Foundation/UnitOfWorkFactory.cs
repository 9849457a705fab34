/*
 * Stores one or more unit-of-work factories and builds a CompositeUnitOfWork from all of them for
 * each requested isolation level. Members open immediately unless LazyOpen is set.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using ALog.Domain.Common;

namespace ALog.Infrastructure.DataProvider.Foundation
{
    public class UnitOfWorkFactory : IUnitOfWorkFactory
    {
        public UnitOfWorkFactory(Func<IsolationLevel, IUnitOfWork> factory)
            : this(new[] { factory })
        {
        }

        public UnitOfWorkFactory(params Func<IsolationLevel, IUnitOfWork>[] list)
        {
            factoryList = list.ToList();
            // Members open eagerly by default; set LazyOpen before calling Create to defer
            // opening.
            LazyOpen = false;
        }

        /// <summary>
        /// 遅延オープンするかどうか
        /// NOTE: 複数ポスト対応を行う前提のプロパティであり、内部DBの並行アクセス可能保障の
        /// プロパティであるわけではないので間違えないように
        /// </summary>
        public bool LazyOpen { get; set; }

        private readonly List<Func<IsolationLevel, IUnitOfWork>> factoryList;

        public IUnitOfWork Create(IsolationLevel iso)
        {
            return new CompositeUnitOfWork(factoryList, iso, LazyOpen);
        }
    }
}
