/*
 * Builds the SqlDeclaration list once, in the constructor, from the sqlDeclaration children of the
 * given root, in document order. Each connectionName is resolved through the
 * DbConnectionConfigExtractor. The resulting provider name and connection string are copied onto
 * the declaration and also passed to StatementDeclarationArgsExtractor to read its arguments. The
 * finished list is exposed read-only through ListSqlDeclaration.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Xml.Linq;
using BravaNor.Framework.DbObject;

namespace BravaNor.Framework.CaseFile.Parser
{
    /// <summary>
    /// Builds SQL declarations from the sqlDeclarations element: each sqlDeclaration has alias,
    /// connectionName and remark attributes, the SQL text in its sql child, and an arguments child.
    /// </summary>
    internal class SqlDeclarationExtractor
    {
        private XElement sqlDeclsRootElement;
        private DbConnectionConfigExtractor connConfigExtractor;
        private List<SqlDeclaration> sqlDeclarationList = new List<SqlDeclaration>();

        public SqlDeclarationExtractor(XElement sqlDeclsRootElement, DbConnectionConfigExtractor connConfigExtractor)
        {
            this.sqlDeclsRootElement = sqlDeclsRootElement;
            this.connConfigExtractor = connConfigExtractor;
            // Extraction runs here, so any error raised while reading the declarations surfaces
            // when the extractor is constructed, not when the list is read.
            Extract();
        }

        private void Extract()
        {
            // With no sqlDeclarations element the list stays empty.
            if (sqlDeclsRootElement == null)
                return;
            foreach (XElement declElement in sqlDeclsRootElement.Elements("sqlDeclaration"))
            {
                // The connection is resolved first because its provider name and connection string
                // are needed to build the argument extractor below.
                DbConnectionConfig conn = connConfigExtractor.GetDbConnConfig(CaseFileXmlHelper.RequiredAttribute(declElement, "connectionName"));
                XElement sqlElement = declElement.Element("sql");
                StatementDeclarationArgsExtractor argsExtractor = new StatementDeclarationArgsExtractor(
                    declElement.Element("arguments"), conn.ProviderName, conn.ConnectionString, true);
                // A missing sql child gives an empty command text, and otherwise the SQL loses its
                // surrounding whitespace. The argument list is copied into a new List for each
                // declaration.
                sqlDeclarationList.Add(new SqlDeclaration
                {
                    Alias = CaseFileXmlHelper.RequiredAttribute(declElement, "alias"),
                    Remark = CaseFileXmlHelper.OptionalAttribute(declElement, "remark"),
                    ConnectionProviderName = conn.ProviderName,
                    ConnectionString = conn.ConnectionString,
                    CommandText = sqlElement == null ? string.Empty : sqlElement.Value.Trim(),
                    ListArgument = new List<StatementArgument>(argsExtractor.ListArgument)
                });
            }
        }

        /// <summary>
        /// Each read wraps the private list in a new read-only view, so callers cannot add or
        /// remove declarations through it.
        /// </summary>
        public ReadOnlyCollection<SqlDeclaration> ListSqlDeclaration { get { return sqlDeclarationList.AsReadOnly(); } }
    }
}
