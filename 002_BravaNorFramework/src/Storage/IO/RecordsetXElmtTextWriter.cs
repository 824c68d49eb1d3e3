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
		/// Writes the rows' XML text; maxRecordCount below zero means all rows. With oneLinePerRecord
		/// each row's text is unindented and stands on one line.
		/// </summary>
		public RecordsetXElmtTextWriter(IEnumerable<XElement> records, bool oneLinePerRecord, long maxRecordCount)
		{
			this.stringBuilder = new StringBuilder();
			this.stringList = new List<string>();
			SaveOptions options = oneLinePerRecord ? SaveOptions.DisableFormatting : SaveOptions.None;
			foreach (XElement record in records)
			{
				if ((maxRecordCount >= 0) && (this.stringList.Count >= maxRecordCount))
				{
					break;
				}
				string recordText = record.ToString(options);
				if (this.stringList.Count > 0)
				{
					this.stringBuilder.AppendLine();
				}
				this.stringBuilder.Append(recordText);
				this.stringList.Add(recordText);
			}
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
