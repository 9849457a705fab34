/*
 * Lazily creates one U per closed generic type using double-checked locking. The volatile field
 * lets the unlocked first check see only a fully constructed instance, and the lock ensures
 * construction happens once.
 */
namespace ALog.Domain.Common.Utilities
{
    public class SingletoneBase<U> where U : class, new()
    {
        private static volatile U theInstance;
        private static readonly object lockObj = new object();

        protected SingletoneBase()
        {

        }

        public static U GetInstance()
        {
            if (theInstance == null)
            {
                lock (lockObj)
                {
                    if (theInstance == null)
                    {
                        theInstance = new U();                        
                    }
                }
            }

            return theInstance;
        }
    }
}
