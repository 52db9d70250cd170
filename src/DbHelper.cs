/*
 * Runs one SQL text on the database named by the "Site" connection string and returns all its rows
 * as a DataTable. The ADO.NET provider is chosen by that setting's ProviderName through
 * DbProviderFactories, and each call opens and disposes its own connection.
 */
using System.Configuration;
using System.Data;
using System.Data.Common;

namespace JALVIRIO
{
    public static class DbHelper
    {
        // Runs sql on the "Site" database with args as @p0, @p1, ...
        public static DataTable Query(string sql, params object[] args)
        {
            ConnectionStringSettings setting = ConfigurationManager.ConnectionStrings["Site"];
            using (DbConnection conn = DbProviderFactories.GetFactory(setting.ProviderName).CreateConnection())
            {
                conn.ConnectionString = setting.ConnectionString;
                DbCommand cmd = conn.CreateCommand();
                cmd.CommandText = sql;
                for (int i = 0; i < args.Length; i++)
                {
                    DbParameter p = cmd.CreateParameter();
                    // Arguments bind by position: Query("... @p0 ... @p1", a, b) binds a to @p0
                    // and b to @p1.
                    p.ParameterName = "@p" + i;
                    p.Value = args[i];
                    cmd.Parameters.Add(p);
                }
                conn.Open();
                DataTable table = new DataTable();
                // Load reads every row before the using block closes the connection, so the
                // returned table stays usable.
                table.Load(cmd.ExecuteReader());
                return table;
            }
        }
    }
}
