using System;

namespace BravaNor.Framework.Common
{
    /// <summary>
    /// An error of the engine itself (a bad case file, a statement that cannot be run), as opposed
    /// to an error of a provider library.
    /// </summary>
    [Serializable]
    public class BravaNorException : Exception
    {
        public BravaNorException(string message)
            : base(message)
        {
        }
    }
}
