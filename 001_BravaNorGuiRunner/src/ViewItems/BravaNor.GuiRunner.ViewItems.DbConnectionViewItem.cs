/*
 * Wraps one database connection's name, provider and connection string for display and editing,
 * raising PropertyChanged under the property's own name on each assignment.
 */
using System.ComponentModel;
using System.Reflection;
using BravaNor.Framework.CaseFile;

namespace BravaNor.GuiRunner.ViewItems
{
	[Obfuscation]
	internal class DbConnectionViewItem : INotifyPropertyChanged
	{
		private string m_ConnectionName;

		private string m_Provider;

		private string m_ConnectionString;

		public string ConnectionName
		{
			get
			{
				return m_ConnectionName;
			}
			set
			{
				// The event fires even when the new value equals the old one.
				m_ConnectionName = value;

				if (PropertyChanged != null)
				{
					PropertyChanged(this, new PropertyChangedEventArgs("ConnectionName"));
				}
			}
		}
		public string Provider
		{
			get
			{
				return m_Provider;
			}
			set
			{
				m_Provider = value;

				if (PropertyChanged != null)
				{
					PropertyChanged(this, new PropertyChangedEventArgs("Provider"));
				}
			}
		}
		public string ConnectionString
		{
			get
			{
				return m_ConnectionString;
			}
			set
			{
				m_ConnectionString = value;

				if (PropertyChanged != null)
				{
					PropertyChanged(this, new PropertyChangedEventArgs("ConnectionString"));
				}
			}
		}

		/// <summary>
		/// Copies the config straight into the fields, bypassing the setters, so building the item
		/// raises no events; config must not be null, and Provider comes from ProviderName.
		/// </summary>
		public DbConnectionViewItem(DbConnectionConfig config)
		{
			m_ConnectionName = config.ConnectionName;
			m_ConnectionString = config.ConnectionString;
			m_Provider = config.ProviderName;
		}

		public event PropertyChangedEventHandler PropertyChanged;
	}
}
