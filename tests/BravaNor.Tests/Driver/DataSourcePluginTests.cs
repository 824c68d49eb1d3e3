/*
 * Drives the data source plugins made by TestDataSourceFactory against live MariaDB and PostgreSQL
 * servers, and against a SQL Server address that does not answer. Each test creates a procedure or
 * function, declares it as a ProcedureDeclaration, and lets the plugin prepare the command and
 * assign text values in a given date format. It then executes the command and converts results
 * through the plugin's FieldPersistenceService to strings and back. The order of calls is:
 * PrepareCommand, set the connection, UpdateCommandText, AssignParameterValue, execute (inside a
 * transaction when a PostgreSQL cursor is read), then read rows and outputs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BravaNor.Framework.DbObject;
using BravaNor.Framework.Driver;
using BravaNor.Framework.Driver.FieldPersistence;
using Xunit;

namespace BravaNor.Tests.Driver
{
    public class DataSourcePluginTests
    {
        private static StatementArgument Arg(string name, ArgumentDirection direction, string type, string format = null)
        {
            return new StatementArgument { Name = name, Direction = direction, TypeStr = type, DataTimeFormat = format };
        }

        private static void Execute(DbConnection conn, string sql)
        {
            using (DbCommand cmd = conn.CreateCommand())
            {
                cmd.CommandText = sql;
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Converts every field with the type code the plugin reports for that column and joins the
        /// fields with "|". The using block disposes the reader once all rows are read.
        /// </summary>
        private static List<string> ReadRows(ITestDataSource plugin, DbDataReader reader)
        {
            var rows = new List<string>();
            using (reader)
            {
                while (reader.Read())
                {
                    var fields = new List<string>();
                    for (int i = 0; i < reader.FieldCount; i++)
                        fields.Add(plugin.FieldPersistenceService.ConvertToString(reader.GetValue(i), plugin.FieldPersistenceService.GetSpecificDbType(reader, i)));
                    rows.Add(string.Join("|", fields));
                }
            }
            return rows;
        }

        private static ProcedureDeclaration Procedure(string name, params StatementArgument[] args)
        {
            return new ProcedureDeclaration { ProcedureName = name, ListArgument = new List<StatementArgument>(args) };
        }

        /// <summary>
        /// A MariaDB procedure with an input date in a given format, an output parameter and an
        /// anonymous result set: the anonymous output gets no parameter and the rows come from
        /// the reader, the output after it.
        /// </summary>
        [Fact]
        public void MySqlProcedureOutputAndAnonymousResultset()
        {
            ITestDataSource plugin = new TestDataSourceFactory().CreateTestDataSource("MySql.Data.MySqlClient", TestDatabases.MySql);
            Assert.True(plugin.IsRecordsetTypeArgument("recordset"));
            using (DbConnection conn = plugin.CreateConnection(TestDatabases.MySql))
            {
                conn.Open();
                // The procedure is dropped before it is created, so a rerun against the same
                // database starts clean.
                Execute(conn, "drop procedure if exists drv_my_proc");
                Execute(conn, "create procedure drv_my_proc(in p_n int, in p_day date, out p_total decimal(30,2)) "
                    + "begin set p_total = p_n * 1.25; select p_day as d, 'x' as s, p_n + 1 as n; end");

                // The arguments are declared with "@", but the prepared parameters are looked up
                // below without it.
                var decl = Procedure("drv_my_proc", Arg("@p_n", ArgumentDirection.Input, "int"),
                    Arg("@p_day", ArgumentDirection.Input, "date", "dd.MM.yyyy"),
                    Arg("@p_total", ArgumentDirection.Output, "decimal"),
                    Arg("RS", ArgumentDirection.AnonymousOutput, "recordset"));
                DbCommand cmd = plugin.PrepareCommand(decl);
                // Four arguments give three parameters, because the anonymous output gets no
                // parameter.
                Assert.Equal(3, cmd.Parameters.Count);
                cmd.Connection = conn;
                plugin.UpdateCommandText(cmd, " " + decl.CommandText + " ");
                plugin.AssignParameterValue(cmd.Parameters["p_n"], "4", null);
                // "31.01.2020" read with dd.MM.yyyy means 31 January 2020, which the row's first
                // field must show in invariant culture.
                plugin.AssignParameterValue(cmd.Parameters["p_day"], "31.01.2020", "dd.MM.yyyy");

                // The row is d, s, n. With p_n = 4, n is 5, so the row ends in "|x|5".
                List<string> rows = ReadRows(plugin, cmd.ExecuteReader());
                Assert.Single(rows);
                Assert.StartsWith(new DateTime(2020, 1, 31).ToString(CultureInfo.InvariantCulture), rows[0]);
                Assert.EndsWith("|x|5", rows[0]);

                // The output is read only after ReadRows has disposed the reader. Its value is 4 ×
                // 1.25 = 5.00, which the text round trip restores as 5.
                DbParameter total = cmd.Parameters["p_total"];
                int totalType = plugin.FieldPersistenceService.GetSpecificDbType(total);
                string totalText = plugin.FieldPersistenceService.ConvertToString(total.Value, totalType);
                Assert.Equal(5m, plugin.FieldPersistenceService.RestoreStringToLargeDecimal(totalText, totalType).Value);
                Assert.True(plugin.GetDbServerTime(conn) > new DateTime(2000, 1, 1));
            }
        }

        /// <summary>
        /// A PostgreSQL function with an output numeric and a refcursor: the refcursor's rows are
        /// fetched by name inside the transaction; an interval reads back as its seconds.
        /// </summary>
        [Fact]
        public void PostgreSqlProcedureOutputAndRefcursor()
        {
            ITestDataSource plugin = new TestDataSourceFactory().CreateTestDataSource("Npgsql", TestDatabases.PostgreSql);
            Assert.True(plugin.IsRecordsetTypeArgument("recordset"));
            // Surrounding spaces and letter case do not stop " RefCursor " from counting as a
            // recordset type.
            Assert.True(plugin.IsRecordsetTypeArgument(" RefCursor "));
            using (DbConnection conn = plugin.CreateConnection(TestDatabases.PostgreSql))
            {
                conn.Open();
                Execute(conn, "create or replace function drv_pg_func(p_n int, p_day date, out p_total numeric, out p_rs refcursor) as $$ "
                    + "begin p_total := p_n * 1.25; open p_rs for select p_day as d, interval '1 day 1 second' as i, p_n + 1 as n; end $$ language plpgsql");

                var decl = Procedure("drv_pg_func", Arg("p_n", ArgumentDirection.Input, "int"),
                    Arg("p_day", ArgumentDirection.Input, "date", "dd.MM.yyyy"),
                    Arg("p_total", ArgumentDirection.Output, "numeric"),
                    Arg("p_rs", ArgumentDirection.Output, "refcursor"));
                DbCommand cmd = plugin.PrepareCommand(decl);
                cmd.Connection = conn;
                plugin.UpdateCommandText(cmd, decl.CommandText);
                plugin.AssignParameterValue(cmd.Parameters["p_n"], "4", null);
                plugin.AssignParameterValue(cmd.Parameters["p_day"], "31.01.2020", "dd.MM.yyyy");
                // A PostgreSQL cursor lives only until its transaction ends, so the call and the
                // fetch must share one open transaction.
                using (cmd.Transaction = conn.BeginTransaction())
                {
                    cmd.ExecuteNonQuery();
                    DbParameter total = cmd.Parameters["p_total"];
                    Assert.False(plugin.IsRecordsetTypeParameter(total));
                    int totalType = plugin.FieldPersistenceService.GetSpecificDbType(total);
                    Assert.Equal(5m, plugin.FieldPersistenceService.RestoreStringToLargeDecimal(
                        plugin.FieldPersistenceService.ConvertToString(total.Value, totalType), totalType).Value);

                    DbParameter rs = cmd.Parameters["p_rs"];
                    Assert.True(plugin.IsRecordsetTypeParameter(rs));
                    using (DbDataReader reader = PostgresqlTestPlugin.FetchRefcursor(cmd, rs))
                    {
                        Assert.True(reader.Read());
                        int intervalType = plugin.FieldPersistenceService.GetSpecificDbType(reader, 1);
                        string intervalText = plugin.FieldPersistenceService.ConvertToString(reader.GetValue(1), intervalType);
                        // The interval '1 day 1 second' reads back as 86400 + 1 = 86401 seconds.
                        Assert.Equal(86401m, plugin.FieldPersistenceService.RestoreStringToDecimal(intervalText, intervalType));
                        Assert.Equal(new DateTime(2020, 1, 31).ToString(CultureInfo.InvariantCulture), plugin.FieldPersistenceService.ConvertToString(reader.GetValue(0), plugin.FieldPersistenceService.GetSpecificDbType(reader, 0)));
                        // The third column is p_n + 1 = 5.
                        Assert.Equal("5", plugin.FieldPersistenceService.ConvertToString(reader.GetValue(2), plugin.FieldPersistenceService.GetSpecificDbType(reader, 2)));
                    }
                    Assert.True(plugin.GetDbServerTime(conn) > new DateTime(2000, 1, 1));
                }
            }
        }

        /// <summary>
        /// A PostgreSQL function that returns a refcursor, declared with the return direction: the
        /// cursor's name comes back in the parameter and its rows are fetched by it.
        /// </summary>
        [Fact]
        public void PostgreSqlFunctionReturningRefcursor()
        {
            ITestDataSource plugin = new TestDataSourceFactory().CreateTestDataSource("Npgsql", TestDatabases.PostgreSql);
            using (DbConnection conn = plugin.CreateConnection(TestDatabases.PostgreSql))
            {
                conn.Open();
                Execute(conn, "create or replace function drv_pg_ret(p_n int) returns refcursor as $$ declare c refcursor; "
                    + "begin open c for select p_n as n union all select p_n + 1; return c; end $$ language plpgsql");
                // The return value is declared first, typed as a recordset, and receives the name
                // of the cursor the function opens.
                var decl = Procedure("drv_pg_ret", Arg("ret", ArgumentDirection.ReturnValue, "recordset"), Arg("p_n", ArgumentDirection.Input, "int"));
                DbCommand cmd = plugin.PrepareCommand(decl);
                cmd.Connection = conn;
                plugin.UpdateCommandText(cmd, decl.CommandText);
                plugin.AssignParameterValue(cmd.Parameters["p_n"], "7", null);
                using (cmd.Transaction = conn.BeginTransaction())
                {
                    cmd.ExecuteNonQuery();
                    Assert.True(plugin.IsRecordsetTypeParameter(cmd.Parameters["ret"]));
                    // The cursor's union all yields p_n and p_n + 1, which is 7 and 8 for p_n = 7.
                    Assert.Equal(new[] { "7", "8" }, ReadRows(plugin, PostgresqlTestPlugin.FetchRefcursor(cmd, cmd.Parameters["ret"])));
                }
            }
        }

        /// <summary>
        /// SQL Server is absent here: a prepared command on the plugin's connection ends in
        /// SqlClient's own connect error, not in the plugin.
        /// </summary>
        [Fact]
        public void SqlServerAbsentHostReachesProviderConnectError()
        {
            // Port 1 on the loopback address with a 3-second timeout makes the connect attempt
            // fail quickly.
            const string connString = "Data Source=127.0.0.1,1;Initial Catalog=bravanor_test;User ID=bravanor;Password=bravanor;Connect Timeout=3";
            ITestDataSource plugin = new TestDataSourceFactory().CreateTestDataSource("System.Data.SqlClient", connString);
            var decl = Procedure("drv_ss_proc", Arg("@p_day", ArgumentDirection.Input, "datetime"),
                Arg("RS", ArgumentDirection.AnonymousOutput, "recordset"));
            DbCommand cmd = plugin.PrepareCommand(decl);
            // Two arguments give a single parameter, since the anonymous output gets none.
            Assert.Single(cmd.Parameters);
            plugin.AssignParameterValue(cmd.Parameters[0], "2020-01-31", "yyyy-MM-dd");
            cmd.Connection = plugin.CreateConnection(connString);
            // ThrowsAny also accepts subclasses of SqlException.
            Assert.ThrowsAny<System.Data.SqlClient.SqlException>(() => cmd.Connection.Open());
        }
    }
}
