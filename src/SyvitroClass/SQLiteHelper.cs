/*
 * Runs SQL against the SQLite database named by the public connection string, which must be set
 * before any call. Each method opens its own connection inside using blocks and disposes it before
 * returning, so no connection outlives a call. Results come back as an affected-row count, a
 * single value, a DataTable holding only strings, or a success flag for a batch run in one
 * transaction.
 */
using System.Data;
using System.Data.SQLite;
using System.Collections.Generic;

namespace ModelsLib.SyvitroClass
{
    /// <summary>
    /// 封装的SQLite操作类
    /// </summary>
    public class SQLiteHelper
    {
        /// <summary>
        /// Read on every call, so changing it redirects later calls to another database.
        /// </summary>
        public string strConn = string.Empty;

        #region 执行sql，返回受影响的行数
        /// <summary>
        /// 执行sql，返回受影响的行数
        /// </summary>
        public int ExecuteNonQuery(string sql, params SQLiteParameter[] parms)
        {
            using (SQLiteConnection connection = new SQLiteConnection(strConn))
            {
                using (SQLiteCommand command = new SQLiteCommand(sql, connection))
                {
                    // A null array, as when a caller passes null explicitly, adds no parameters.
                    if (parms != null)
                    {
                        command.Parameters.AddRange(parms);
                    }
                    // The connection opens only after the parameters are attached, and the using
                    // blocks close it even if execution throws.
                    connection.Open();
                    return command.ExecuteNonQuery();
                }
            }
        } 
        #endregion

        #region 执行sql,返回单个值
        /// <summary>
        /// 执行sql,返回单个值
        /// </summary>
        public object ExecuteScalar(string sql, params SQLiteParameter[] parms)
        {
            using (SQLiteConnection connection = new SQLiteConnection(strConn))
            {
                using (SQLiteCommand command = new SQLiteCommand(sql, connection))
                {
                    if (parms != null)
                    {
                        command.Parameters.AddRange(parms);
                    }
                    if (connection.State != ConnectionState.Open)
                    {
                        connection.Open();
                    }
                    // Returns the first column of the first row, or null when the query yields no
                    // rows.
                    return command.ExecuteScalar();
                }
            }
        } 
        #endregion

        #region 执行sql，返回结果表
        /// <summary>
        /// 执行sql，返回结果表
        /// </summary>
        public DataTable ExecuteReader(string sql, params SQLiteParameter[] parms)
        {
            DataTable dt = new DataTable();
            using (SQLiteConnection connection = new SQLiteConnection(strConn))
            {
                using (SQLiteCommand command = new SQLiteCommand(sql, connection))
                {
                    if (parms != null)
                    {
                        command.Parameters.AddRange(parms);
                    }
                    if (connection.State != ConnectionState.Open)
                    {
                        connection.Open();
                    }
                    SQLiteDataReader reader = command.ExecuteReader();
                    int fieldCount = reader.FieldCount;
                    for (int i = 0; i < fieldCount; i++)
                    {
                        // Columns are added by name without a type, so every column holds strings.
                        dt.Columns.Add(reader.GetName(i));
                    }
                    while (reader.Read())
                    {
                        DataRow dr = dt.NewRow();
                        for (int i = 0; i < fieldCount; i++)
                        {
                            // Every value is stored through ToString, so numbers become text and
                            // DBNull becomes an empty string.
                            dr[i] = reader[i].ToString();
                        }
                        dt.Rows.Add(dr);
                    }
                    reader.Close();
                    reader.Dispose();
                    connection.Close();
                }
            }
            // The table is filled while the connection is open and returned after it closes, so
            // callers get a detached copy.
            return dt;
        }
        #endregion

        #region 执行事务处理，执行多条不同SQL命令
        /// <summary>
        /// 执行多条SQL命令
        /// </summary>
        public bool ExecTransaction(List<SqlObject> sql)
        {
            using (SQLiteConnection connection = new SQLiteConnection(strConn))
            {
                connection.Open();
                // All statements share one transaction and one reused command.
                using (System.Data.Common.DbTransaction tx = connection.BeginTransaction())
                {
                    int ret = 0;
                    using (SQLiteCommand command = new SQLiteCommand(connection))
                    {
                        for (int i = 0; i < sql.Count; i++)
                        {
                            command.CommandText = sql[i].sqlText;
                            if (sql[i].paramList != null)
                            {
                                command.Parameters.AddRange(sql[i].paramList.ToArray());
                            }
                            // An exception from any statement leaves without committing, and
                            // disposing the uncommitted transaction rolls it back.
                            ret += command.ExecuteNonQuery();
                            // Clearing the parameters here means the next statement starts with
                            // none left over from the previous one.
                            command.Parameters.Clear();
                        }
                        // Commit depends on the summed affected-row counts: statements affecting 2
                        // and 3 rows give 5 and commit. An empty list gives 0 and also returns
                        // true.
                        if (ret >= 0)
                        {
                            tx.Commit();
                            return true;
                        }
                        else
                        {
                            tx.Rollback();
                            return false;
                        }
                    }
                }
            }
        } 
        #endregion
    }
}
