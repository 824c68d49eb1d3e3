using Wintellect.PowerCollections;
using System.Xml.Linq;
using System.Xml.XPath;
using BravaNor.SupportLib;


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
    }
}
