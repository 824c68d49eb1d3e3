using System;

namespace BravaNor.Framework.Driver.FieldPersistence
{
    public static class FieldPersistenceHelper
    {
        /// <summary>
        /// A field value as text; never throws.
        /// </summary>
        public static string SafeConvertToString(object value)
        {
            throw new NotImplementedException("issue 5");
        }
    }
}
