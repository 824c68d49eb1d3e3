/*
 * Treats two XElement rows as equal when their serialized XML text matches exactly under ordinal
 * comparison. Two nulls are equal; null and non-null are not.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;

namespace BravaNor.Framework.Assertion.Xml
{
    internal class XElmtRecordEqualityComparer : IEqualityComparer<XElement>
    {
        public bool Equals(XElement x, XElement y)
        {
            // 为null的情况，需要考虑。
            if (x == null && y == null)
            {
                return true;
            }
            else if (x != null && y != null)
            {
                return string.Equals(x.ToString(), y.ToString(), StringComparison.Ordinal);
            }
            else
            {
                return false;
            }
        }

        public int GetHashCode(XElement obj)
        {
            if (obj == null)
            {
                return 0;
            }
            else
            {
                // Hashes the same serialized text that Equals compares, so equal rows get equal
                // hash codes. Null hashes to 0.
                return obj.ToString().GetHashCode();
            }
        }
    }
}
