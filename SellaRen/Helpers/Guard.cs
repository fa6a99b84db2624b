/*
 * Throws ArgumentNullException carrying the given name when a value is null; any non-null value
 * passes unchecked.
 */
using System;

namespace SellaRen.Helpers
{
    /// <summary>
    /// Argument checks.
    /// </summary>
    public static class Guard
    {
        public static void ArgumentIsNotNull(object value, string name)
        {
            if (value == null)
            {
                throw new ArgumentNullException(name);
            }
        }
    }
}
