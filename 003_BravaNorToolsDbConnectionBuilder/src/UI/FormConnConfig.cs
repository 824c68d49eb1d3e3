using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Windows.Forms;

using BravaNor.Tools.DbConnectionBuilder.Core;
using BravaNor.Tools.DbConnectionBuilder.Core.Plugin;

namespace BravaNor.Tools.DbConnectionBuilder.UI
{
    internal partial class FormConnConfig : Form
    {
        // PluginProvider
        PluginProvider m_PluginProvider = new PluginProvider();

        // keep the selected plugin, in case the combox box raise event twice
        int m_SelectedPluginIndex = -1;

        // If use choose that file version MUST exist, we can not continue without it.
        bool m_DbFileVersionMust;

        // current selected DbConnectionPlugin.
        IDbConnectionPlugin m_SelectedPlugin;

        /// <summary>
        ///     Construct
        /// </summary>
        public FormConnConfig()
        {
            InitializeComponent();
        }


        /// <summary>
        ///    Set the connection section text in textbox in begin.
        /// </summary>
        public void SetInitialConnectionSection(string connectionSection)
        {
            // The designer fills this box from resources in the constructor, so calling this after
            // construction replaces that default text.
            textBoxConnectionSection1.Text = connectionSection;
        }

        /// <summary>
        ///    Get the connection section text in textbox finally when form return success.
        /// </summary>
        public string GetFinalConnectionSection()
        {
            // This is empty unless a section was generated.
            return textBoxConnectionSection2.Text;
        }

        /// <summary>
        ///    Load provider plugin list to combobox
        /// </summary>
        void LoadDbPluginProviders()
        {
            List<PluginNamePair> pnPairs = m_PluginProvider.GetSupportedDbPlugins();
            // Clearing first keeps repeated loads from listing each provider twice.
            comboBoxDbPlugins.Items.Clear();

            foreach (PluginNamePair pnPair in pnPairs)
            {
                comboBoxDbPlugins.Items.Add(pnPair);
            }
        }

        /// <summary>
        ///     Init UI content by DbServerCredential
        /// </summary>
        void InitUIByDbCredential(DbServerCredential credential)
        {
            // reset value to empty
            textBoxDatabase.Text = string.Empty;
            textBoxDataSource.Text = string.Empty;
            textBoxPassword.Text = string.Empty;
            textBoxUserID.Text = string.Empty;
            textBoxServerPort.Text = string.Empty;
            // Version items from the previous provider are dropped so they never mix with the new
            // candidates.
            comboBoxFileVersion.Items.Clear();
            comboBoxFileVersion.SelectedItem = null;

            // set control state

            if (credential.DatabaseEnabled)
            {
                textBoxDatabase.Text = credential.Database;
            }

            textBoxDatabase.Enabled = credential.DatabaseEnabled;
            labelDatabase.Enabled = textBoxDatabase.Enabled;

            if (credential.ServerPortEnabled)
            {
                textBoxServerPort.Text = credential.ServerPort;
            }
            textBoxServerPort.Enabled = credential.ServerPortEnabled;
            labelServerPort.Enabled = textBoxServerPort.Enabled;

            if (credential.DataSourceEnabled)
            {
                textBoxDataSource.Text = credential.DataSource;
            }
            textBoxDataSource.Enabled = credential.DataSourceEnabled;
            labelDataSource.Enabled = textBoxDataSource.Enabled;

            if (credential.UserIdEnabled)
            {
                textBoxUserID.Text = credential.UserId;
            }
            textBoxUserID.Enabled = credential.UserIdEnabled;
            labelUserID.Enabled = textBoxUserID.Enabled;

            if (credential.PasswordEnabled)
            {
                textBoxPassword.Text = credential.Password;
            }
            textBoxPassword.Enabled = credential.PasswordEnabled;
            labelPassword.Enabled = textBoxPassword.Enabled;

            // In current provider, don't support OsInteAuth. 
            // So if in this provider, enable = false.
            radioBtnOSAuth.Enabled = credential.OsInteAuthEnabled;

            // A disabled OS option must not stay checked, so password authentication is forced.
            if (!radioBtnOSAuth.Enabled)
            {
                radioBtnPasswordAuth.Checked = true;
            }
            else
            {
                radioBtnOSAuth.Checked = credential.OsInteAuth;
            }

            // This is remembered for InitDbCredentialByUI, which refuses to build a credential
            // without a chosen version.
            m_DbFileVersionMust = credential.DbFileVersionMust;

            if (credential.DbFileVersionEnabled)
            {
                foreach (FileVersionPair fileVersionPair in credential.ListCandidateDbFileVersionPair)
                {
                    comboBoxFileVersion.Items.Add(fileVersionPair);
                }

                // Select something for this combobox
                if (credential.DbFileVersion != null)
                {
                    // The combobox finds this by Equals against the listed pairs. If none matches,
                    // nothing is selected, because the list was just cleared.
                    comboBoxFileVersion.SelectedItem = credential.DbFileVersion;
                }
            }

            labelFileVersion.Enabled = credential.DbFileVersionEnabled;
            comboBoxFileVersion.Enabled = credential.DbFileVersionEnabled;

            // some special information should be printed out to the UI
            label_AdditionalInfo.Text = credential.AdditionalInfo;

        }

        /// <summary>
        ///     Init DbServerCredential by UI content 
        /// </summary>
        DbServerCredential InitDbCredentialByUI()
        {
            DbServerCredential dbCredential
                = new DbServerCredential();

            dbCredential.Database = textBoxDatabase.Text;
            dbCredential.DataSource = textBoxDataSource.Text;
            dbCredential.UserId = textBoxUserID.Text;
            dbCredential.Password = textBoxPassword.Text;
            dbCredential.ServerPort = textBoxServerPort.Text;
            dbCredential.DbFileVersionMust = m_DbFileVersionMust;

            if (dbCredential.DbFileVersionMust)
            {
                if (comboBoxFileVersion.SelectedItem == null)
                {
                    // GenerateConnSection catches this and shows the message, so nothing is
                    // generated.
                    throw new ApplicationException("Please choose file version first.");
                }
            }

            if (comboBoxFileVersion.SelectedItem != null)
            {
                dbCredential.DbFileVersion = (FileVersionPair)comboBoxFileVersion.SelectedItem;
            }

            // When OS authentication is disabled, OsInteAuth keeps whatever value the new
            // credential starts with.
            if (radioBtnOSAuth.Enabled)
            {
                dbCredential.OsInteAuth = radioBtnOSAuth.Checked;
            }

            return dbCredential;
        }

        /// <summary>
        ///     Event handler: Load database provider list.
        /// </summary>
        private void FormConnConfig_Load(object sender, EventArgs e)
        {
            // init a default tabpage, so the ui looks like recommended beginning.
            tabControl1.SelectedIndex = 0;
            // Both start at -1 so that the handler ignores the reset below and the first real
            // selection, once the providers are loaded, passes its duplicate guard.
            m_SelectedPluginIndex = -1;
            comboBoxDbPlugins.SelectedIndex = -1;

            LoadDbPluginProviders();

            if (comboBoxDbPlugins.Items.Count > 0)
            {
                comboBoxDbPlugins.SelectedIndex = 0;
            }
        }

        /// <summary>
        ///     Event handle: Go build by wizard
        /// </summary>
        private void buttonGoWizard_Click(object sender, EventArgs e)
        {
            string connSectionText = textBoxConnectionSection1.Text;
            string providerName;
            string connectionString;

            bool parseCorrect = ConnectionSectionBuilder.TryParseConnectionSection(
                connSectionText, out connectionString, out providerName
                );

            if (!parseCorrect)
            {
                MessageBox.Show("Parse connection section failed.",
                    "Info", MessageBoxButtons.OK, MessageBoxIcon.Error
                );
                // Returning here leaves the wizard tab unchanged.
                return;
            }

            // ok, time to construct a ProviderPlugin for the following actions.

            DbServerCredential theCredential;
            IDbConnectionPlugin thePlugin;
            PluginNamePair pnPair;
            PluginNamePair targetPnPair;
            object tobeSelectedItem;

            try
            {
                // 1. Choose a plugin
                // The combo box handler below sets m_SelectedPlugin, so a failed step leaves the
                // plugin and the shown provider as they were.
                thePlugin = m_PluginProvider.ChoosePlugin(providerName, connectionString);

                // 2. Create a Credential by the plugin
                theCredential = thePlugin.CreateCredential(connectionString);

                // 3. Find out and set the correct item at combox DbPlugins
                pnPair = thePlugin.PluginNamePair;
                tobeSelectedItem = null;

                foreach (object objInDbPlugins in comboBoxDbPlugins.Items)
                {
                    targetPnPair = (PluginNamePair)objInDbPlugins;

                    // There is no break, so if several items compare equal the last one is
                    // selected.
                    if (pnPair.Equals(targetPnPair))
                    {
                        tobeSelectedItem = objInDbPlugins;
                    }
                }

                // Clearing first makes the handler record -1, so assigning the target always
                // raises a real change, even for the provider already shown. If no item matched,
                // the selection stays empty and the handler returns early.
                comboBoxDbPlugins.SelectedItem = null;
                // The handler replaces m_SelectedPlugin by display name and fills the UI from an
                // empty credential, so the parsed credential must be applied after this line, not
                // before.
                comboBoxDbPlugins.SelectedItem = tobeSelectedItem;

                // 4. Init UI content by DbServerCredential
                InitUIByDbCredential(theCredential);

                // 5. set tag index to next tab page.
                tabControl1.SelectedIndex = 1;
            }
            catch
            {
                // Any exception from steps 1 to 5 ends here and is reported with this message, and
                // the first tab stays active.
                string messageFormat = "Db of ProviderName='{0}' is not implemented yet.";
                string message = string.Format(messageFormat, providerName);

                MessageBox.Show(message,
                    "Info", MessageBoxButtons.OK, MessageBoxIcon.Error
                );
            }


        }

        /// <summary>
        ///     close dialog.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        ///     Event handle: test connection
        /// </summary>
        private void btnTestConnection_Click(object sender, EventArgs e)
        {
            //要求连接
            bool needTest = true;
            GenerateConnSection(needTest);
        }

        private void GenerateConnSection(bool needTest)
        {
            // With no provider selected, for example when no plugins were found, both buttons
            // silently do nothing.
            if (m_SelectedPlugin == null)
            {
                return;
            }

            DbServerCredential theCredential = null;

            // init db connection first.

            try
            {
                theCredential = InitDbCredentialByUI();
            }
            catch (Exception ex)
            {
                string message = ex.Message;
                MessageBox.Show(message,
                    "Info", MessageBoxButtons.OK, MessageBoxIcon.Error
                );
                return;
            }

            DbConnection dbConn = null;
            try
            {
                try
                {
                    // get and connect to db server
                    DbConnectionStringBuilder dbConnStrBuilder
                        = m_SelectedPlugin.CreateConnectionStrBuilder(theCredential);

                    string realConnStr
                        = dbConnStrBuilder.ConnectionString;

                    PluginNamePair pnPair = m_SelectedPlugin.PluginNamePair;

                    string connSectionText
                        = ConnectionSectionBuilder.BuildConnectionSection(pnPair.ProviderName, realConnStr);
                    
                    // The section is shown before any test, so it stays visible even if the
                    // connection fails.
                    textBoxConnectionSection2.Text = connSectionText;

                    if (needTest)
                    {
                        // to test the connection.
                        string providerName;
                        string connectionString;
                        // The test parses the generated section rather than using realConnStr, so
                        // it checks exactly the text that goes into the file.
                        bool parseCorrect = ConnectionSectionBuilder.TryParseConnectionSection(
                            connSectionText, out connectionString, out providerName
                            );

                        if (parseCorrect)
                        {
                            dbConn = m_SelectedPlugin.CreateDbConnection(connectionString);

                            dbConn.Open();

                            MessageBox.Show("Connect successfully.",
                                "Info", MessageBoxButtons.OK, MessageBoxIcon.Information
                             );
                        }
                        else
                        {
                            string message = "Cannot convert connection section. Please check.";
                            MessageBox.Show(message,
                                "Info", MessageBoxButtons.OK, MessageBoxIcon.Information
                            );
                        }
                       
                    }
                }
                catch (Exception ex)
                {
                    string message = "Connect failed." + Environment.NewLine + ex.Message;
                    MessageBox.Show(message,
                        "Info", MessageBoxButtons.OK, MessageBoxIcon.Error
                    );
                }
            }
            finally
            {
                // This runs whether Open succeeded, threw, or a message box was shown, so an
                // opened connection is always closed.
                if (dbConn != null)
                {
                    dbConn.Close();
                }
            }
        }

        /// <summary>
        ///     Event handle: When seletect different server provider.
        /// </summary>
        private void comboBoxDbPlugins_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The SelectedIndexChanged event can be raised twice for one selection; the repeat is ignored.
            if (comboBoxDbPlugins.SelectedIndex == m_SelectedPluginIndex)
            {
                return;
            }

            // The index is stored before the negative check, so a reset to -1 is remembered and
            // selecting the same provider again afterwards still reloads it.
            m_SelectedPluginIndex = comboBoxDbPlugins.SelectedIndex;

            if (m_SelectedPluginIndex < 0)
            {
                return;
            }


            PluginNamePair pnPair =
                (PluginNamePair)comboBoxDbPlugins.SelectedItem;

            try
            {
                // Create plugin
                m_SelectedPlugin = m_PluginProvider.ChoosePlugin(pnPair.DisplayName);

                // Create a empty credential.
                string connectionString = string.Empty;
                // An empty connection string gives the provider's default credential for a fresh form.
                DbServerCredential credential = m_SelectedPlugin.CreateCredential(connectionString);
                InitUIByDbCredential(credential);
            }
            catch (Exception ex)
            {
                // The provider cannot serve this kind here (e.g. no OLE DB): nothing is built with it.
                m_SelectedPlugin = null;
                MessageBox.Show(ex.Message,
                    "Info", MessageBoxButtons.OK, MessageBoxIcon.Error
                );
            }
        }

        /// <summary>
        ///     Event handle: When click generate connection button.
        /// </summary>
        private void btnGenerateConnection_Click(object sender, EventArgs e)
        {
            // Don't test, to generate only.
            bool needTest = false;
            GenerateConnSection(needTest);
        }


    }
}
