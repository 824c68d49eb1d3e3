/*
 * Builds, once at construction, a flat list of case-file entries from a parser that has already
 * been filled. The list has one entry per unit test, performance test, DB connection and
 * statement, plus four fixed section entries. It is then sorted by display text, and
 * ListCaseFileObject exposes it read-only.
 */
using System;
using System.Collections.Generic;
using BravaNor.Framework.CaseFile;
using BravaNor.Framework.CaseFile.Parser;
using System.Collections.ObjectModel;
using BravaNor.Framework.DbObject;

namespace BravaNor.GuiRunner.ViewItems
{
    class CaseFileObjectLoader
    {
        private CaseFileParser m_TestcaseParser;
        private List<CaseFileObject> m_ListCaseFileObject = new List<CaseFileObject>();

        public CaseFileObjectLoader(CaseFileParser testcaseParser)
        {
            m_TestcaseParser = testcaseParser;
            // The list is built only here, so the parser's lists must already be populated. Later
            // changes to the parser are not picked up.
            LoadCaseFileObjects();
        }

        private void LoadCaseFileObjects()
        {
            // Clearing first means a repeated load replaces the entries instead of appending
            // duplicates.
            this.m_ListCaseFileObject.Clear();

            //list unit test
            foreach (UnitTestCase unitItem in this.m_TestcaseParser.ListUnitTestCase)
            {
                this.m_ListCaseFileObject.Add(new CaseFileObject() { 
                    Name=unitItem.TestCaseName, 
                    Type=CaseFileObjectType.UnitTest });
            }
            //list performance test
            foreach (PerformanceTestCase perfItem in this.m_TestcaseParser.ListPerfTestCase)
            {
                this.m_ListCaseFileObject.Add(new CaseFileObject()
                {
                    Name = perfItem.TestCaseName,
                    Type = CaseFileObjectType.PerfTest
                });
            }
            //connections
            foreach (DbConnectionConfig connectionItem in this.m_TestcaseParser.ListDbConnCofig)
            {
                this.m_ListCaseFileObject.Add(new CaseFileObject()
                {
                    Name = connectionItem.ConnectionName,
                    Type = CaseFileObjectType.DbConnection,
                });
            }
            //statements
            foreach (IStatementDeclaration statementItem in this.m_TestcaseParser.ListStatement)
            {
                // Statements are listed by their Alias, while tests and connections use their
                // names.
                this.m_ListCaseFileObject.Add(new CaseFileObject()
                {
                    Name = statementItem.Alias,
                    Type = CaseFileObjectType.Statement
                });
            }
            // Inserting at index 0 sets no final position, because the sort below reorders
            // everything.
            this.m_ListCaseFileObject.Insert(0, new CaseFileObject()
            {
               Name="[SqlDeclarations]",
               Type= CaseFileObjectType.SqlDeclarations
            });
            this.m_ListCaseFileObject.Insert(0, new CaseFileObject()
            {
                Name = "[ProcDeclarations]",
                Type = CaseFileObjectType.ProcDeclarations
            });
            this.m_ListCaseFileObject.Insert(0, new CaseFileObject()
            {
                Name = "[GlabalSetting]",
                Type = CaseFileObjectType.GlabalSetting
            });
            this.m_ListCaseFileObject.Insert(0, new CaseFileObject()
            {
                Name = "[EntireFile]",
                Type = CaseFileObjectType.EntireFile
            });
            // OrdinalIgnoreCase compares upper-cased characters, and '[' comes after 'Z'. So the
            // bracketed section entries end up last: "[EntireFile]", "[GlobalSetting]", "[Procs]",
            // "[Sqls]". Before them come the "DB-" entries, then "DbStmt-", "Perf-" and "Unit-".
            // "DB-" sorts ahead of "DBSTMT-" because '-' is below 'S'. List.Sort is not stable, so
            // entries with equal text may come in any order.
            this.m_ListCaseFileObject.Sort(delegate(CaseFileObject x, CaseFileObject y)
            {
                return string.Compare(x.ToString(), y.ToString(), StringComparison.OrdinalIgnoreCase);
            });
        }

        public ReadOnlyCollection<CaseFileObject> ListCaseFileObject
        {
            get
            {
                // Each call makes a new read-only wrapper over the same list rather than a copy,
                // so callers cannot add or remove entries through it.
                return new ReadOnlyCollection<CaseFileObject>(m_ListCaseFileObject);
            }
        }
    }
}
