using Wintellect.PowerCollections;
using System.Xml.Linq;
using System.Xml.XPath;
using System;
using System.Collections.Generic;
using BravaNor.Framework.Assertion.Xml;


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
        Bag<XElement> _targetLines;
        Bag<XElement> _referLines;
        Bag<XElement> _diffLines;
        #endregion

        /// <summary>
        /// Compares the target rows with the refer rows as multisets of records.
        /// </summary>
        public XmlRecordsetDiff(IEnumerable<XElement> targetRecords, IEnumerable<XElement> referRecords)
        {
            // Records are equal when their XML text is, as in the assertions.
            XElmtRecordEqualityComparer comparer = new XElmtRecordEqualityComparer();
            _targetLines = new Bag<XElement>(targetRecords, comparer);
            _referLines = new Bag<XElement>(referRecords, comparer);
            _intersectLines = _targetLines.Intersection(_referLines);
        }

        /// <summary>
        /// The target records missing from refer, and the refer records missing from target.
        /// </summary>
        public void ShowChanged(out IEnumerable<XElement> actualLines, out IEnumerable<XElement> expectedLines)
        {
            ShowAdded(out actualLines);
            ShowDeleted(out expectedLines);
        }

        public void ShowCommon(out IEnumerable<XElement> commonLines)
        {
            commonLines = _intersectLines;
        }

        /// <summary>
        /// Target minus refer.
        /// </summary>
        public void ShowAdded(out IEnumerable<XElement> addedLines)
        {
            addedLines = _targetLines.Difference(_referLines);
        }

        /// <summary>
        /// Refer minus target.
        /// </summary>
        public void ShowDeleted(out IEnumerable<XElement> deletedLines)
        {
            deletedLines = _referLines.Difference(_targetLines);
        }
    }
}
