/*
 * Presents one unit test runner's case as display values: name, state image, exported image,
 * assertion text and progress text. Refresh copies them from the runner's test case and execute
 * result through setters that raise PropertyChanged. Image and assertion changes are reported
 * under the names of their derived display properties.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using BravaNor.Framework.TestEngine;
using BravaNor.Framework.Assertion;
using BravaNor.Framework.CaseFile;

namespace BravaNor.GuiRunner.ViewItems
{
	[Obfuscation]
	internal class UnitCaseViewItem : INotifyPropertyChanged
	{
		private UnitTestRunner m_CaseRunner;

		private ImageList m_ListStateImage;

		private ImageList m_ListExportedImage;

		private string m_CaseName;

		private CaseTestState m_State;

		private Image m_StateImage;

		private bool m_ExportedState;

		private Image m_ExportedImage;

		private AssertionType m_AssertionType;

		private string m_AssertionText;

		private string m_ProgressText = string.Empty;

		public UnitTestRunner TestRunner
		{
			get
			{
				return m_CaseRunner;
			}
		}
		public string CaseName
		{
			get
			{
				return m_CaseName;
			}
			private set
			{
				m_CaseName = value;

				if (PropertyChanged != null)
				{
					PropertyChanged(this, new PropertyChangedEventArgs("CaseName"));
				}
			}
		}
		public CaseTestState State
		{
			get
			{
				return m_State;
			}
			set
			{
				m_State = value;
				// The state's integer value indexes the image list, so state 0 shows the first
				// image; the list needs an image for every state value.
				m_StateImage = m_ListStateImage.Images[(int)m_State];

				if (PropertyChanged != null)
				{
					PropertyChanged(this, new PropertyChangedEventArgs("StateImage"));
				}
			}
		}
		public Image StateImage
		{
			get
			{
				return m_StateImage;
			}
		}
		public bool ExportedState
		{
			get
			{
				return m_ExportedState;
			}
			private set
			{
				m_ExportedState = value;

				if (m_ExportedState == false)
				{
					// Index 0 is the not-exported image and index 1 the exported one, so this list
					// needs at least two images.
					m_ExportedImage = m_ListExportedImage.Images[0];
				}
				else
				{
					m_ExportedImage = m_ListExportedImage.Images[1];
				}

				if (PropertyChanged != null)
				{
					PropertyChanged(this, new PropertyChangedEventArgs("ExportedImage"));
				}
			}
		}
		public Image ExportedImage
		{
			get { return m_ExportedImage; }
		}
		public AssertionType AssertionType
		{
			get
			{
				return m_AssertionType;
			}
			private set
			{
				m_AssertionType = value;
				// The text is computed once at assignment, and listeners are told AssertionText
				// changed, not AssertionType.
				m_AssertionText = m_AssertionType.ToString();

				if (PropertyChanged != null)
				{
					PropertyChanged(this, new PropertyChangedEventArgs("AssertionText"));
				}
			}
		}
		public string AssertionText
		{
			get
			{
				return m_AssertionText;
			}
		}
		public string ProgressText
		{
			get { return m_ProgressText; }
			set
			{
				// Public setter, so callers outside Refresh update it; Refresh never touches it.
				m_ProgressText = value;

				if (PropertyChanged != null)
				{
					PropertyChanged(this, new PropertyChangedEventArgs("ProgressText"));
				}
			}
		}

		public UnitCaseViewItem(ImageList listStateImage, ImageList listExportedImage, UnitTestRunner caseRunner)
		{
			m_ListStateImage = listStateImage;
			m_ListExportedImage = listExportedImage;
			m_CaseRunner = caseRunner;
			// Runs before any handler can be attached, so values are set without raising events;
			// the runner, its test case and its result must be non-null.
			Refresh();
		}
		public void Refresh()
		{
			CaseName = m_CaseRunner.TestCase.TestCaseName;
			State = m_CaseRunner.CaseExecuteResult.TestState;
			AssertionType = m_CaseRunner.TestCase.Assertion;
			ExportedState = m_CaseRunner.CaseExecuteResult.ExportedFlag;
		}

		public event PropertyChangedEventHandler PropertyChanged;
	}
}
