/*
 * Holds a data context that is set after construction, for repositories built through reflection.
 */
using ALog.Domain.Common;

namespace ALog.Infrastructure.DataProvider.Foundation
{
    public class BaseRepository<T> : IRepository
    {
        protected T DataContext { get; set; }

        public void SetContext(T context)
        {
            DataContext = context;
        }
    }
}
