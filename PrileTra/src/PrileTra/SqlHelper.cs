/*
 * Runs SQL Server commands. Each call opens its own connection from the given string, builds the
 * command through CreateCommand, and disposes of the connection, command and adapter when it
 * returns. The transaction overload of ExecuteNonQuery instead uses the caller's connection and
 * leaves it open. ConnString only stores a string, and none of these methods reads it.
 */
namespace PrileTra
{
    using System.Data;
    using System.Data.SqlClient;

    /// <summary>
    /// SQL Server 数据访问帮助类
    /// </summary>
    public static class SqlHelper
    {
        /// <summary>
        /// 当前数据库的连接字符串
        /// </summary>
        public static string ConnString { get; set; }

        /// <summary>
        /// 执行查询，返回第一个结果集
        /// </summary>
        public static DataTable ExecuteDataTable(string sConnString, CommandType cmdType, string sSql, params SqlParameter[] sqlParams)
        {
            using (SqlConnection conn = new SqlConnection(sConnString))
            using (SqlCommand cmd = CreateCommand(conn, null, cmdType, sSql, sqlParams))
            using (SqlDataAdapter adapter = new SqlDataAdapter(cmd))
            {
                DataTable dt = new DataTable();
                // Fill opens and closes the connection itself, so no Open call is needed here.
                // Only the first result set lands in dt.
                adapter.Fill(dt);
                return dt;
            }
        }

        /// <summary>
        /// 执行查询，返回所有结果集；sTableName 不为空时作为第一张表的名称
        /// </summary>
        public static DataSet ExecuteDataSet(string sConnString, CommandType cmdType, string sSql, string sTableName)
        {
            using (SqlConnection conn = new SqlConnection(sConnString))
            using (SqlCommand cmd = CreateCommand(conn, null, cmdType, sSql, null))
            using (SqlDataAdapter adapter = new SqlDataAdapter(cmd))
            {
                DataSet ds = new DataSet();
                // Without a name the tables are called Table, Table1 and so on. With a name they
                // are called sTableName, sTableName1 and so on.
                if (string.IsNullOrEmpty(sTableName))
                    adapter.Fill(ds);
                else
                    adapter.Fill(ds, sTableName);
                return ds;
            }
        }

        /// <summary>
        /// 执行增删改，返回影响的行数
        /// </summary>
        public static int ExecuteNonQuery(string sConnString, CommandType cmdType, string sSql, params SqlParameter[] sqlParams)
        {
            using (SqlConnection conn = new SqlConnection(sConnString))
            using (SqlCommand cmd = CreateCommand(conn, null, cmdType, sSql, sqlParams))
            {
                // Unlike the adapter paths, ExecuteNonQuery needs an open connection. The using
                // block closes it again even if the command throws.
                conn.Open();
                return cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// 在事务中执行增删改，返回影响的行数
        /// </summary>
        public static int ExecuteNonQuery(SqlTransaction trans, CommandType cmdType, string sSql, params SqlParameter[] sqlParams)
        {
            // The command must carry trans, because SQL Server rejects a command on a connection
            // that has a pending transaction. A null trans throws here. Commit or rollback is left
            // to the caller.
            using (SqlCommand cmd = CreateCommand(trans.Connection, trans, cmdType, sSql, sqlParams))
            {
                return cmd.ExecuteNonQuery();
            }
        }

        private static SqlCommand CreateCommand(SqlConnection conn, SqlTransaction trans, CommandType cmdType, string sSql, SqlParameter[] sqlParams)
        {
            SqlCommand cmd = new SqlCommand(sSql, conn, trans);
            cmd.CommandType = cmdType;
            // Null sqlParams means no parameters. A params call with no arguments passes an empty
            // array, which adds nothing.
            if (sqlParams != null)
                cmd.Parameters.AddRange(sqlParams);
            return cmd;
        }
    }
}
