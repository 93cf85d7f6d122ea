using System;

namespace Gardano.Helper
{
    /// <summary>
    /// Source of process-wide numbers that tell model instances apart.
    /// </summary>
    internal static class IntegerHelper
    {
        /// <summary>
        /// Идентификатор.
        /// </summary>
        private static Int32 identity;
        
        /// <summary>
        /// Получает уникальный идентификатор.
        /// </summary>
        /// <returns>Созданный идентификатор.</returns>
        internal static Int32 GetIdentity()
        {
            // Not thread-safe; numbers restart on each run, so they must not be stored.
            return identity++;
        }
    }
}
