using System;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Collections.ObjectModel;
using System.Text;

namespace BravaNor.Framework.Storage.IO
{
	/// <summary>
	/// Both fields start null, so both getters depend on something assigning them first.
	/// </summary>
	public class RecordsetXElmtTextWriter
	{
		private StringBuilder stringBuilder = null;
		private List<string> stringList = null;

		/// <summary>
		/// Writes the rows' XML text; maxRecordCount below zero means all rows.
		/// </summary>
		public RecordsetXElmtTextWriter(IEnumerable<XElement> records, bool flag, long maxRecordCount)
		{
			throw new NotImplementedException("issue 6");
		}

		public StringBuilder StringBuilder
		{
			get { return this.stringBuilder; }
		}

		public ReadOnlyCollection<string> StringList
		{
			// Wraps the list in a read-only view on every call; this throws if stringList is still
			// null.
			get { return new ReadOnlyCollection<string>(this.stringList); }
		}
	}
}
