using Wintellect.PowerCollections;
using System.Xml.Linq;
using System.Xml.XPath;
using System;
using System.Collections.Generic;


namespace BravaNor.Framework.Diff
{
    public class XmlRecordsetDiff
    {

        #region fields
        /// <summary>
        /// These are bags rather than sets, so duplicate records are counted instead of merged.
        /// </summary>
        Bag<XElement> _intersectLines;
        Bag<XElement> _unionLines;
        Bag<XElement> _intersectLinesRsBagOneSide;
        Bag<XElement> _intersectLinesRsBagTheOtherSide;
        Bag<XElement> _diffLines;
        #endregion

        /// <summary>
        /// Compares the target rows with the refer rows as multisets of records.
        /// </summary>
        public XmlRecordsetDiff(IEnumerable<XElement> targetRecords, IEnumerable<XElement> referRecords)
        {
            throw new NotImplementedException("issue 6");
        }

        public void ShowChanged(out IEnumerable<XElement> actualLines, out IEnumerable<XElement> expectedLines)
        {
            throw new NotImplementedException("issue 6");
        }

        public void ShowCommon(out IEnumerable<XElement> commonLines)
        {
            throw new NotImplementedException("issue 6");
        }

        /// <summary>
        /// Target minus refer.
        /// </summary>
        public void ShowAdded(out IEnumerable<XElement> addedLines)
        {
            throw new NotImplementedException("issue 6");
        }

        /// <summary>
        /// Refer minus target.
        /// </summary>
        public void ShowDeleted(out IEnumerable<XElement> deletedLines)
        {
            throw new NotImplementedException("issue 6");
        }
    }
}
