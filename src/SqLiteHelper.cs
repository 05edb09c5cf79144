/*
 * Wraps one SQLite connection, which the constructor opens and CloseConnection closes. It builds
 * SQL text in which table names, column names, types and operators are pasted in, while values go
 * in as parameters @p0, @p1 and so on. Readers from ExecuteQuery are kept in a list so
 * CloseConnection can close them before the connection and free the file. The insert helpers put
 * NULL in the first column, so each table is expected to start with an id column.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;

namespace SQLiteOperation
{
    public class SqLiteHelper
    {
        private SQLiteConnection dbConnection;
        /// <summary>
        /// Grows by one with each ExecuteQuery call and is emptied only by CloseConnection.
        /// </summary>
        private readonly List<SQLiteDataReader> readers = new List<SQLiteDataReader>();

        /// <summary>
        /// 打开数据库连接
        /// </summary>
        /// <param name="connectionString">连接字符串，如 data source = ZALVEVO.db;</param>
        public SqLiteHelper(string connectionString)
        {
            dbConnection = new SQLiteConnection(connectionString);
            dbConnection.Open();
        }

        /// <summary>
        /// 关闭未读完的结果与数据库连接，释放数据库文件
        /// </summary>
        public void CloseConnection()
        {
            foreach (SQLiteDataReader reader in readers)
                reader.Close();
            readers.Clear();
            dbConnection.Close();
        }

        /// <summary>
        /// 执行SQL，值以参数传入
        /// </summary>
        private SQLiteDataReader ExecuteQuery(string queryString, params string[] values)
        {
            SQLiteCommand command = CreateCommand(queryString, values);
            // ExecuteReader runs the statement at once, also for CREATE, DELETE and UPDATE;
            // callers get the reader so they can read any rows.
            SQLiteDataReader reader = command.ExecuteReader();
            readers.Add(reader);
            return reader;
        }

        private SQLiteCommand CreateCommand(string queryString, string[] values)
        {
            SQLiteCommand command = dbConnection.CreateCommand();
            command.CommandText = queryString;
            // values[i] binds to @pi, always as a string, so the placeholders in the text must be
            // numbered from 0 in the same order.
            for (int i = 0; i < values.Length; i++)
                command.Parameters.AddWithValue("@p" + i, values[i]);
            return command;
        }

        /// <summary>
        /// 创建数据表，已存在则保留原表及数据
        /// </summary>
        public SQLiteDataReader CreateTable(string tableName, string[] colNames, string[] colTypes)
        {
            string[] cols = new string[colNames.Length];
            for (int i = 0; i < colNames.Length; i++)
                cols[i] = colNames[i] + " " + colTypes[i];
            // colTypes needs at least as many entries as colNames; for example, {Name, Level} with
            // {TEXT, TEXT} gives CREATE TABLE IF NOT EXISTS t (Name TEXT, Level TEXT).
            return ExecuteQuery("CREATE TABLE IF NOT EXISTS " + tableName + " (" + string.Join(", ", cols) + ")");
        }

        /// <summary>
        /// 读取满足全部条件的行
        /// </summary>
        public SQLiteDataReader ReadTable(string tableName, string[] items, string[] colNames, string[] operations, string[] colValues)
        {
            // Where numbers from @p0, so colValues[i] pairs with colNames[i] and operations[i];
            // with no names there is no WHERE and every row is read.
            return ExecuteQuery("SELECT " + string.Join(", ", items) + " FROM " + tableName
                + Where(colNames, operations, 0), colValues);
        }

        /// <summary>
        /// 插入一行，值依次填入自增id之后的各列
        /// </summary>
        public SQLiteDataReader InsertValues(string tableName, string[] values)
        {
            return ExecuteQuery(InsertString(tableName, values.Length), values);
        }

        /// <summary>
        /// 插入一行
        /// </summary>
        /// <returns>成功-插入的行数 失败-(-1)</returns>
        public int newInsert(string tableName, string[] values)
        {
            try
            {
                // Any exception, such as a missing table or a wrong column count, gives -1; no
                // reader is kept.
                using (SQLiteCommand command = CreateCommand(InsertString(tableName, values.Length), values))
                    return command.ExecuteNonQuery();
            }
            catch (Exception)
            {
                return -1;
            }
        }

        private static string InsertString(string tableName, int count)
        {
            string[] names = new string[count];
            for (int i = 0; i < count; i++)
                names[i] = "@p" + i;
            // A count of 2 gives INSERT INTO t VALUES (NULL, @p0, @p1).
            return "INSERT INTO " + tableName + " VALUES (NULL, " + string.Join(", ", names) + ")";
        }

        /// <summary>
        /// 删除满足全部条件的行
        /// </summary>
        public SQLiteDataReader DeleteValuesAND(string tableName, string[] colNames, string[] colValues, string[] operations)
        {
            // Values come before operations here, the reverse of ReadTable.
            return ExecuteQuery("DELETE FROM " + tableName + Where(colNames, operations, 0), colValues);
        }

        /// <summary>
        /// 更新满足条件 key operation value 的行
        /// </summary>
        public SQLiteDataReader UpdateValues(string tableName, string[] colNames, string[] colValues, string key, string value, string operation)
        {
            string[] sets = new string[colNames.Length];
            for (int i = 0; i < colNames.Length; i++)
                sets[i] = colNames[i] + " = @p" + i;
            // SET takes @p0 to @p(n-1) and the key's value goes last, so Where starts at n. For
            // example, colNames {Password} with key Name gives UPDATE t SET Password = @p0 WHERE
            // Name = @p1, so colValues must match colNames in length.
            string[] values = new string[colValues.Length + 1];
            colValues.CopyTo(values, 0);
            values[colValues.Length] = value;
            return ExecuteQuery("UPDATE " + tableName + " SET " + string.Join(", ", sets)
                + Where(new string[] { key }, new string[] { operation }, colValues.Length), values);
        }

        /// <summary>
        /// 条件以AND连接，值为参数 @p{first}、@p{first+1}…
        /// </summary>
        private static string Where(string[] colNames, string[] operations, int first)
        {
            string[] conditions = new string[colNames.Length];
            for (int i = 0; i < colNames.Length; i++)
                conditions[i] = colNames[i] + " " + operations[i] + " @p" + (first + i);
            return conditions.Length == 0 ? "" : " WHERE " + string.Join(" AND ", conditions);
        }

        /// <summary>
        /// 查询该等级以下(Level数值更大)的所有用户
        /// </summary>
        public DataTable SeleData(int level)
        {
            DataTable table = new DataTable();
            // Values bind as text, so both sides are cast to compare as numbers: Level 10 counts
            // as above 2. A level of -1 returns every user with Level 0 or more.
            using (SQLiteCommand command = CreateCommand("SELECT id, Name, Level, Password, AddDate FROM User WHERE CAST(Level AS INTEGER) > CAST(@p0 AS INTEGER)", new string[] { level.ToString() }))
            using (SQLiteDataAdapter adapter = new SQLiteDataAdapter(command))
                adapter.Fill(table);
            return table;
        }
    }
}
