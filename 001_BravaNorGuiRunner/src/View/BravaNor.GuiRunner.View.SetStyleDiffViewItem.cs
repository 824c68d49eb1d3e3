/*
 * Holds a file name and its style-diff mode for display, raising PropertyChanged on each
 * assignment, even when the value is unchanged.
 */
using System.ComponentModel;
using System.Reflection;

namespace BravaNor.GuiRunner.View
{
	[Obfuscation]
	internal class SetStyleDiffViewItem : INotifyPropertyChanged
	{
		private string m_FileName;

		private SetStyleDiffMode m_DiffMode;

		public string FileName
		{
			get
			{
				return m_FileName;
			}
			set
			{
				m_FileName = value;

				if (PropertyChanged != null)
				{
					PropertyChanged(this, new PropertyChangedEventArgs("FileName"));
				}
			}
		}
		public SetStyleDiffMode DiffMode
		{
			get
			{
				return m_DiffMode;
			}
			set
			{
				m_DiffMode = value;

				// Listeners are told that DiffModeText changed, since that string is what they
				// read, rather than DiffMode itself.
				if (PropertyChanged != null)
				{
					PropertyChanged(this, new PropertyChangedEventArgs("DiffModeText"));
				}
			}
		}
		public string DiffModeText
		{
			get
			{
				// The mode's enum member name.
				return m_DiffMode.ToString();
			}
		}

		public event PropertyChangedEventHandler PropertyChanged;
	}
}
