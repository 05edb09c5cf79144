/*
 * Keeps user accounts in a SQLite table through one static SqLiteHelper, with passwords stored as
 * salted PBKDF2 hashes. InitDb creates the table, adds a default level-0 account when no row has
 * its name, and then closes the connection. Every query method first closes and reopens that
 * shared connection, so OpenDB or InitDb must have run once before any of them. These methods
 * leave the connection open when they return. All of them catch exceptions and return false, -1 or
 * null instead.
 */
using SQLiteOperation;
using System;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Security.Cryptography;

namespace UILogin
{
    class User
    {
        /// <summary>
        /// A relative data source, so SQLite resolves it against the process's current working
        /// directory.
        /// </summary>
        public static readonly string DB_FILE = "ZALVEVO.db";
        /// <summary>
        /// Static, so all User instances share one connection, and each OpenDB call replaces it.
        /// </summary>
        private static SqLiteHelper sql;

        public void InitDb()
        {
            OpenDB();        
            //Id、名字、等级、密码、创建时间
            sql.CreateTable("User",
                new string[] { "id", "Name", "Level", "Password", "AddDate" },
                new string[] { "INTEGER primary key AUTOINCREMENT", "varchar(64)", "varchar(4)", "varchar(64)", "varchar(64)" });
         
            // Looks up the default account by name, so a restart never adds it twice.
            SQLiteDataReader reader = sql.ReadTable("User",
                new string[] { "*" },
                new string[] { "Name" },
                new string[] { "=" },
                new string[] { "xk" });
            if(!reader.Read())
            {
                // DateTime.ToString uses the current culture, so the stored date format depends on
                // the machine's settings.
                DateTime dt = DateTime.Now;
                sql.InsertValues("User", new string[] { "xk", "0", HashPassword("quavetix"), dt.ToString() });

            }
            CloseDb();
        }
        /// <summary>
        /// 打开数据库
        /// </summary>
        public void OpenDB()
        {
            sql = new SqLiteHelper("data source = " + DB_FILE +';');     
            
        }

        /// <summary>
        /// 关闭数据库
        /// </summary>
        public void CloseDb()
        {
            sql.CloseConnection();  
        }

        /// <summary>
        /// 创建一个新用户
        /// </summary>
        /// <param name="name">用户账户</param>
        /// <param name="password">登录密码</param>
        /// <param name="level">级别</param>
        /// <returns>成功-true 失败-false</returns>
        public bool NewUser(string name,string password,int level)
        {
            try
            {
                // Closing and reopening gives each call a fresh connection; if sql is still null,
                // the exception is caught and the call returns false.
                CloseDb();
                OpenDB();               
                DateTime dt = DateTime.Now;
                int i = sql.newInsert("User", new string[] { name, level.ToString(), HashPassword(password), dt.ToString() });
                if (i != -1) return true;
                return false;
            }
            catch (Exception)
            {
                return false;
            }          
        }

        /// <summary>
        /// 删除一个用户
        /// </summary>
        /// <param name="name">用户账户</param>
        /// <param name="level">级别</param>
        /// <returns>成功-true 失败-false</returns>
        public bool DelUser(string name, int level)
        {
            try
            {
                CloseDb();
                OpenDB();
                
                SQLiteDataReader reader = sql.DeleteValuesAND("User",
                                    new string[] { "Name", "Level" },
                                    new string[] { name, level.ToString() },
                                    new string[] { "=", "=" });
                // Success rests only on the helper returning a non-null reader, not on how many
                // rows were removed.
                if (reader != null)
                {
                    return true;
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 更改用户密码
        /// </summary>
        /// <param name="name">用户账户</param>
        /// <param name="password">用户密码</param>
        /// <param name="newpassword">新密码</param>
        /// <returns>成功-true 失败-false</returns>
        public bool UpdateUser(string name,string password,string newpassword)
        {
            try
            {
                CloseDb();
                OpenDB();
                string id = null;         
                SQLiteDataReader reader = sql.ReadTable("User",
                                       new string[] { "*" },
                                       new string[] { "Name" },
                                       new string[] { "=" },
                                       new string[] { name });
                // Every row with this name is checked, and the id of the last one whose password
                // matches is kept, so only that row's password changes.
                while (reader.Read())
                {
                    if (CheckPassword(password, reader["Password"].ToString()))
                        id = reader["id"].ToString();
                }
                if (id == null) return false;

                // A fresh salt is made for the new password, so the stored value changes even when
                // the same password is set again.
                SQLiteDataReader result = sql.UpdateValues("User",
                                   new string[] { "Password" },
                                   new string[] { HashPassword(newpassword) },
                                   "id", id,
                                   "=");       
                if (result != null)
                {
                    return true;
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="name">用户账户</param>
        /// <param name="password">用户密码</param>
        /// <returns>成功-返回用户等级 失败-返回-1</returns>
        public int SelectUser(string name, string password)
        {
            try
            {
                CloseDb();
                OpenDB();
                int level = -1;               
                SQLiteDataReader reader = sql.ReadTable("User",
                                       new string[] { "*" },
                                       new string[] { "Name" },
                                       new string[] { "=" },
                                       new string[] { name });
                while (reader.Read())
                {
                    // Rows whose password does not match are skipped; the first match returns its
                    // level, and a Level value that does not parse falls through to the catch and
                    // gives -1.
                    if (!CheckPassword(password, reader["Password"].ToString())) continue;
                    level = int.Parse(reader["Level"].ToString());
                    return level;
                }
                return level;
            }
            catch (Exception)
            {
                return -1;
            }
            
        }

        /// <summary>
        /// 查询该等级以下的所有用户
        /// </summary>
        /// <param name="level">级别</param>
        /// <returns>成功-用户数据表 失败-null</returns>
        public DataTable LowLevelUser(int level)
        {
            try
            {
                CloseDb();
                OpenDB();
               // The query itself is done by the helper's SeleData, and any exception turns into
               // null.
               return sql.SeleData(level);    
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// 密码加盐哈希(PBKDF2-SHA256)，存为Base64(16字节盐+32字节哈希)
        /// </summary>
        private static string HashPassword(string password)
        {
            // A new random salt for each call means the same password gives a different stored
            // string every time, so a stored value can only be checked through CheckPassword, not
            // by string comparison.
            byte[] salt = new byte[16];
            using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
                rng.GetBytes(salt);
            // 16 salt bytes plus 32 derived bytes make 48 bytes, which is 64 Base64 characters.
            return Convert.ToBase64String(salt.Concat(Derive(password, salt)).ToArray());
        }

        /// <summary>
        /// 校验密码，旧数据库中未哈希的密码按原文比较
        /// </summary>
        private static bool CheckPassword(string password, string stored)
        {
            byte[] data;
            // A value that is not valid Base64, such as "abc" whose length is not a multiple of
            // four, is treated as a plain-text password and compared directly.
            try { data = Convert.FromBase64String(stored); }
            catch (FormatException) { return password == stored; }
            // Only a 48-byte value is read as salt plus hash; any other length also falls back to
            // a plain comparison.
            if (data.Length != 48) return password == stored;
            // The first 16 bytes are taken as the salt, the password is derived again with them,
            // and the result must equal the remaining 32 bytes.
            return Derive(password, data.Take(16).ToArray()).SequenceEqual(data.Skip(16));
        }

        private static byte[] Derive(string password, byte[] salt)
        {
            // The iteration count, HMAC-SHA256 and the 32-byte output must stay as they are,
            // because stored hashes and the 48-byte check in CheckPassword depend on them.
            using (Rfc2898DeriveBytes pbkdf2 = new Rfc2898DeriveBytes(password, salt, 100000, HashAlgorithmName.SHA256))
                return pbkdf2.GetBytes(32);
        }
    }
}
