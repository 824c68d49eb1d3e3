/*
 * Round-trips connection credentials through the builder's driver plugins and the connection
 * section text, drives the connection form's controls as a user would, and opens real connections
 * built from the test databases' credentials. PluginProvider picks a plugin by display name when
 * building, and by provider name plus connection string when reading a section back. Each plugin
 * then creates the credential, the connection string builder and the connection.
 */
using System;
using System.Windows.Forms;
using BravaNor.Tools.DbConnectionBuilder.Core;
using BravaNor.Tools.DbConnectionBuilder.Core.Plugin;
using BravaNor.Tools.DbConnectionBuilder.UI;
using Xunit;

namespace BravaNor.Tests.ConnectionBuilder
{
    public class ConnectionBuilderTests
    {
        // Credentials typed into the form's fields, section built as "Generate Connection" builds it,
        // then read back as "Next >>" reads a pasted section.
        [Theory]
        [InlineData("Oracle Devart Driver", "Devart.Data.Oracle", "", "")]
        [InlineData("MS SQL Server Driver", "System.Data.SqlClient", "", "sales")]
        [InlineData("MySQL Driver", "MySql.Data.MySqlClient", "3307", "sales")]
        [InlineData("Postgresql Driver", "Npgsql", "5433", "sales")]
        [InlineData("MySQL Driver", "MySql.Data.MySqlClient", "3307", "r&d<2")]
        public void SectionBuiltFromCredentialsReadsBack(string displayName, string providerName, string port, string database)
        {
            var provider = new PluginProvider();
            var plugin = provider.ChoosePlugin(displayName);
            // An empty connection string gives a blank credential, which the setters below fill.
            var credential = plugin.CreateCredential(string.Empty);
            credential.DataSource = "dbhost";
            credential.ServerPort = port;
            credential.Database = database;
            credential.UserId = "tester";
            credential.Password = "secret";

            // Building and then parsing the section must recover both the provider name and a
            // connection string that reproduces every field. The "r&d<2" row carries characters
            // that have to survive the section text.
            string section = ConnectionSectionBuilder.BuildConnectionSection(
                plugin.PluginNamePair.ProviderName, plugin.CreateConnectionStrBuilder(credential).ConnectionString);

            string connectionString, readProvider;
            Assert.True(ConnectionSectionBuilder.TryParseConnectionSection(section, out connectionString, out readProvider));
            Assert.Equal(providerName, readProvider);
            // Reading back chooses the plugin from the parsed provider name and connection string,
            // and it must land on the same plugin that built the section.
            var readBack = provider.ChoosePlugin(readProvider, connectionString).CreateCredential(connectionString);
            Assert.Equal(plugin.PluginNamePair, provider.ChoosePlugin(readProvider, connectionString).PluginNamePair);
            Assert.Equal("dbhost", readBack.DataSource);
            Assert.Equal("tester", readBack.UserId);
            Assert.Equal("secret", readBack.Password);
            // An empty port or database may come back as null, so null is compared as "" (the
            // Oracle row leaves both empty).
            Assert.Equal(database, readBack.Database ?? "");
            Assert.Equal(port, readBack.ServerPort ?? "");
        }

        // The form's own handlers: choose the kind, type the credentials, "Generate Connection".
        [Fact]
        public void FormGeneratesSectionForChosenKind()
        {
            using (var form = new FormConnConfig())
            {
                // Button.PerformClick raises Click only when the button can be selected, which
                // requires a shown, enabled form.
                form.Show();
                ((TabControl)Find(form, "tabControl1")).SelectedIndex = 1;
                var combo = (ComboBox)Find(form, "comboBoxDbPlugins");
                // The combo box holds PluginNamePair items, so the MySQL entry is picked by its
                // display name.
                foreach (PluginNamePair pair in combo.Items)
                {
                    if (pair.DisplayName == "MySQL Driver") combo.SelectedItem = pair;
                }
                Find(form, "textBoxDataSource").Text = "dbhost";
                Find(form, "textBoxDatabase").Text = "sales";
                Find(form, "textBoxUserID").Text = "tester";
                Find(form, "textBoxPassword").Text = "secret";
                ((Button)Find(form, "btnGenerateConnection")).PerformClick();

                string section = form.GetFinalConnectionSection();
                Assert.Contains("providerName=\"MySql.Data.MySqlClient\"", section);
                Assert.Contains("server=dbhost", section);
                Assert.Contains("user id=tester", section);
                // No port was typed, yet the generated section carries port=3306.
                Assert.Contains("port=3306", section);
            }
        }

        // "Test Connection": the section is parsed back and its connection opened.
        [Theory]
        [InlineData("MySQL Driver", "", true)]
        [InlineData("Postgresql Driver", "", true)]
        [InlineData("MySQL Driver", "wrong", false)]
        [InlineData("Postgresql Driver", "wrong", false)]
        public void ConnectionTestOpensOnlyWithRightPassword(string displayName, string passwordSuffix, bool opens)
        {
            var provider = new PluginProvider();
            var plugin = provider.ChoosePlugin(displayName);
            // The credential is parsed from the live test database's connection string. Appending
            // "wrong" spoils the password, while "" keeps it intact.
            var credential = plugin.CreateCredential(
                displayName == "MySQL Driver" ? TestDatabases.MySql : TestDatabases.PostgreSql);
            credential.Password += passwordSuffix;

            string section = ConnectionSectionBuilder.BuildConnectionSection(
                plugin.PluginNamePair.ProviderName, plugin.CreateConnectionStrBuilder(credential).ConnectionString);
            string connectionString, providerName;
            ConnectionSectionBuilder.TryParseConnectionSection(section, out connectionString, out providerName);

            using (var connection = plugin.CreateDbConnection(connectionString))
            {
                // Record.Exception returns the thrown exception or null, so the case passes when
                // the connection opens exactly when the password is right.
                var error = Record.Exception(() => connection.Open());
                Assert.Equal(opens, error == null);
            }
        }

        /// <summary>
        /// Searches nested controls too and takes the first match; a missing name throws
        /// IndexOutOfRangeException.
        /// </summary>
        private static Control Find(Form form, string name)
        {
            return form.Controls.Find(name, true)[0];
        }
    }
}
