/*
 * Orders XElement rows by ordinal comparison of their serialized XML text, with null sorting
 * before any element.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;

namespace BravaNor.Framework.Assertion.Xml
{
    internal class XElmtRecordComparer : IComparer<XElement>
    {
        public int Compare(XElement x, XElement y)
        {
            // 为null的情况，需要考虑。
            if (x == null && y == null)
            {
                return 0;
            }
            else if (x != null && y != null)
            {
                // The whole serialized form is compared, so attribute order and element structure
                // affect the result, not just the values.
                return string.Compare(x.ToString(), y.ToString(), StringComparison.Ordinal);
            }
            else if (x == null && y != null)
            {
                return -1;
            }
            else
            {
                return 1;
            }
        }
    }
}
