/*
 * Wraps a single SQLite connection that the constructor opens and CloseConnection releases.
 * CreateTable, InsertValues, UpdateValues and DeleteValuesOR build their SQL text from the table
 * and column names they are given. Their values are passed separately as parameters @p0, @p1, …
 * and all four run through ExecuteNonQuery. That method reports any database error as false
 * instead of throwing. ReadFullTable returns a DataTable and also swallows errors.
 */
using System;
using System.Data;
using System.Data.SQLite;

namespace mySqLite
{
    /// <summary>
    /// SQLite 数据库操作，所有数值以参数传入。
    /// </summary>
    public class SqLiteHelper
    {
        private SQLiteConnection dbConnection;

        public SqLiteHelper(string connectionString)
        {
            dbConnection = new SQLiteConnection(connectionString);
            // The connection stays open until CloseConnection is called, and every method below
            // reuses it.
            dbConnection.Open();
        }

        public void CloseConnection()
        {
            if (dbConnection != null)
            {
                dbConnection.Close();
                dbConnection.Dispose();
                // Setting the field to null lets a second call to CloseConnection do nothing.
                dbConnection = null;
            }
        }

        //执行语句，失败时返回 false
        private bool ExecuteNonQuery(string sql, string[] values)
        {
            try
            {
                using (SQLiteCommand cmd = new SQLiteCommand(sql, dbConnection))
                {
                    for (int i = 0; i < values.Length; i++)
                    {
                        // Parameter i is named @pi, matching the placeholders the callers write,
                        // so values[0] binds @p0. A null entry is stored as SQL NULL through
                        // DBNull.Value.
                        cmd.Parameters.AddWithValue("@p" + i, (values[i] == null) ? (object)DBNull.Value : values[i]);
                    }
                    cmd.ExecuteNonQuery();
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        public bool CreateTable(string tableName, string[] colNames, string[] colTypes)
        {
            string sql = "CREATE TABLE IF NOT EXISTS " + tableName + "(";
            for (int i = 0; i < colNames.Length; i++)
            {
                // With colNames {"id","name"} and colTypes {"TEXT PRIMARY KEY","TEXT"}, this
                // builds "CREATE TABLE IF NOT EXISTS t(id TEXT PRIMARY KEY, name TEXT)". The text
                // is built outside ExecuteNonQuery's try, so if colTypes is shorter than colNames
                // the exception reaches the caller.
                sql += ((i > 0) ? ", " : "") + colNames[i] + " " + colTypes[i];
            }
            return ExecuteNonQuery(sql + ")", new string[0]);
        }

        //主键相同时替换原有记录
        public bool InsertValues(string tableName, string[] values)
        {
            string sql = "INSERT OR REPLACE INTO " + tableName + " VALUES (";
            for (int i = 0; i < values.Length; i++)
            {
                // Values are positional: there must be one for each table column, in the table's
                // column order.
                sql += ((i > 0) ? ", " : "") + "@p" + i;
            }
            return ExecuteNonQuery(sql + ")", values);
        }

        public bool UpdateValues(string tableName, string[] colNames, string[] colValues, string key, string value, string operation)
        {
            string sql = "UPDATE " + tableName + " SET ";
            for (int i = 0; i < colNames.Length; i++)
            {
                sql += ((i > 0) ? ", " : "") + colNames[i] + "=@p" + i;
            }
            string[] values = new string[colValues.Length + 1];
            colValues.CopyTo(values, 0);
            values[colValues.Length] = value;
            // With colNames {"a","b"}, key "sn", operation "=", this runs "UPDATE t SET a=@p0,
            // b=@p1 WHERE sn=@p2". The values are bound as [colValues[0], colValues[1], value].
            return ExecuteNonQuery(sql + " WHERE " + key + operation + "@p" + colValues.Length, values);
        }

        //各条件以 OR 连接
        public bool DeleteValuesOR(string tableName, string[] colNames, string[] colValues, string[] operations)
        {
            string sql = "DELETE FROM " + tableName + " WHERE ";
            for (int i = 0; i < colNames.Length; i++)
            {
                // Names {"a","b"} with operations {"=","<"} give "DELETE FROM t WHERE a=@p0 OR
                // b<@p1". With no names the text ends at "WHERE " and execution returns false.
                sql += ((i > 0) ? " OR " : "") + colNames[i] + operations[i] + "@p" + i;
            }
            return ExecuteNonQuery(sql, colValues);
        }

        //读取整表，condition 为附加的条件文本
        public DataTable ReadFullTable(string tableName, string condition)
        {
            DataTable dt = new DataTable();
            try
            {
                // The condition is appended with no separator, so it must begin with a space, as
                // in " WHERE …". An empty string reads every row.
                using (SQLiteDataAdapter adapter = new SQLiteDataAdapter("SELECT * FROM " + tableName + condition, dbConnection))
                {
                    adapter.Fill(dt);
                }
            }
            catch
            {
            }
            // On an error the exception is dropped and whatever rows were filled so far, possibly
            // none, are returned.
            return dt;
        }
    }
}
