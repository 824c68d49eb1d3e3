/*
 * Declares the generic contract for fetching all instances of one model type.
 */
using System.Collections.Generic;

namespace EasyWMI.Interfaces
{
    internal interface IWDObject<T>
    {
        /// <summary>
        /// Implementations shown return an empty list, not null, when querying fails.
        /// </summary>
        IList<T> SelectAll();
    }
}
