/*
 * Presents one performance test runner's case as display values: name, state image, exported
 * image, timings and progress text. Refresh pulls these from the runner's test case and execute
 * result and pushes them through private setters that raise PropertyChanged. Image-backed
 * properties notify under the image property's name. The two image lists are supplied by the
 * caller and are indexed on every state or export change.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using BravaNor.Framework.TestEngine;
using BravaNor.Framework.CaseFile;

namespace BravaNor.GuiRunner.ViewItems
{
	[Obfuscation]
	internal class PerfCaseViewItem : INotifyPropertyChanged
	{
		private PerfTestRunner m_CaseRunner;

		private ImageList m_ListStateImage;

		private ImageList m_ListExportedImage;

		private string m_CaseName;

		private CaseTestState m_State;

		private Image m_StateImage;

		private bool m_ExportedState;

		private Image m_ExportedImage;

		private double m_FetchTime;

		private double m_ExecutionTime;

		private double m_TotalTime;

		private string m_ProgressText = string.Empty;

		public PerfTestRunner TestRunner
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
				// The state's integer value indexes the image list, so state 2 shows the third
				// image; the list needs an image for each state value.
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

				// Index 0 is the not-exported image and index 1 the exported one, so this list
				// needs at least two images.
				if (m_ExportedState == false)
				{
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
		public double FetchTime
		{
			get
			{
				return m_FetchTime;
			}
			private set
			{
				m_FetchTime = value;

				if (PropertyChanged != null)
				{
					PropertyChanged(this, new PropertyChangedEventArgs("FetchTime"));
				}
			}
		}
		public double TotalTime
		{
			get
			{
				return m_TotalTime;
			}
			private set
			{
				m_TotalTime = value;

				if (PropertyChanged != null)
				{
					PropertyChanged(this, new PropertyChangedEventArgs("TotalTime"));
				}
			}
		}
		public double ExecutionTime
		{
			get { return m_ExecutionTime; }
			private set
			{
				m_ExecutionTime = value;

				if (PropertyChanged != null)
				{
					PropertyChanged(this, new PropertyChangedEventArgs("ExecutionTime"));
				}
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

		public PerfCaseViewItem(ImageList listStateImage, ImageList listExportedImage, PerfTestRunner caseRunner)
		{
			m_ListStateImage = listStateImage;
			m_ListExportedImage = listExportedImage;
			m_CaseRunner = caseRunner;
			// Runs before any handler can be attached, so the setters raise no events here; the
			// runner, its test case and its result must be non-null.
			Refresh();
		}
		public void Refresh()
		{
			CaseName = m_CaseRunner.TestCase.TestCaseName;
			State = m_CaseRunner.CaseExecuteResult.TestState;
			ExportedState = m_CaseRunner.CaseExecuteResult.ExportedFlag;

			// With no statement results the three timings keep their previous values, which are
			// zero after construction.
			if (m_CaseRunner.CaseExecuteResult.ListStatementResult.Count == 0)
			{
				return;
			}

			// Only the first statement's timings are shown; any later statements are ignored.
			FetchTime = m_CaseRunner.CaseExecuteResult.ListStatementResult[0].FetchDataMilliseconds;
			ExecutionTime = m_CaseRunner.CaseExecuteResult.ListStatementResult[0].ExecuteMilliseconds;
			TotalTime = m_CaseRunner.CaseExecuteResult.ListStatementResult[0].TotalMilliseconds;
		}

		public event PropertyChangedEventHandler PropertyChanged;
	}
}
