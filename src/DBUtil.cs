/*
 * Stores scan records and user accounts in the SQLite file WedgeShots.db, inside the folder
 * returned by MyAppSettings.GetSettingPath. Each public method builds SQL text with the caller's
 * table name concatenated in, and passes its values to Execute or Select. Those helpers open a
 * fresh connection through Open, which creates all three tables if they are absent. MakeCommand
 * then binds the values as @p0, @p1 and so on in argument order, one statement runs, and
 * everything is disposed. Select returns every row as a string array in column order.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.Data.Sqlite;

namespace WedgeShots
{
    /// <summary>
    /// データベース(SQLite)の操作
    /// READ_DATA_TABLEとSPECIFIED_DATA_TABLEの列: ID, READ_DATE, DATA, PICTURE1～PICTURE20(写真が無ければ"")
    /// USER_TABLEの列: USER_ID, PASSWORD, AUTHORITY("OWNER"か"SUB")
    /// </summary>
    static class DBUtil
    {
        /// <summary>
        /// Year-first, zero-padded text makes string order match time order, which the READ_DATE
        /// comparison in SelectDeleteArray depends on.
        /// </summary>
        private const string DateFormat = "yyyy/MM/dd HH:mm:ss";
        /// <summary>
        /// Sets both the table schema in Open and the column list in InsertData, so the two stay in
        /// step.
        /// </summary>
        private const int PictureCount = 20;

        /// <summary>
        /// データと写真のパスを現在時刻で登録する
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="data"></param>
        /// <param name="pictures"></param>
        public static void InsertData(string tableName, string data, List<string> pictures)
        {
            string[] columns = Enumerable.Range(1, PictureCount).Select(i => "PICTURE" + i).ToArray();
            // The values are the date, the data, then 20 picture paths. Missing pictures are
            // padded with "" and any beyond 20 are dropped; for example, 2 pictures fill PICTURE1
            // and PICTURE2, leaving 18 empty. That makes 22 values bound as @p0..@p21.
            object[] values = new object[] { DateTime.Now.ToString(DateFormat), data }
                .Concat(Enumerable.Range(0, PictureCount).Select(i => i < pictures.Count ? pictures[i] : "")).ToArray();
            Execute("INSERT INTO " + tableName + " (READ_DATE, DATA, " + string.Join(", ", columns) + ") VALUES (" + string.Join(", ", Enumerable.Range(0, values.Length).Select(i => "@p" + i)) + ")", values);
        }

        /// <summary>
        /// 全ての記録を新しい順に返す
        /// </summary>
        /// <param name="tableName"></param>
        /// <returns></returns>
        public static string[][] SelectDataArray(string tableName)
        {
            // ID is AUTOINCREMENT, so descending ID order puts the most recent inserts first.
            return Select("SELECT * FROM " + tableName + " ORDER BY ID DESC");
        }

        /// <summary>
        /// 指定日数より古い記録を返す
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="days"></param>
        /// <returns></returns>
        public static string[][] SelectDeleteArray(string tableName, int days)
        {
            // The cutoff is compared as text. For example, with days=7 it selects rows whose
            // READ_DATE string is earlier than the current time minus 7 days in DateFormat; with
            // days=0, it selects everything before now.
            return Select("SELECT * FROM " + tableName + " WHERE READ_DATE < @p0", DateTime.Now.AddDays(-days).ToString(DateFormat));
        }

        /// <summary>
        /// 記録を削除する
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="id"></param>
        public static void DeleteData(string tableName, string id)
        {
            // The id arrives as a string. SQLite applies the INTEGER column's affinity to the
            // bound text, so "12" matches row 12.
            Execute("DELETE FROM " + tableName + " WHERE ID = @p0", id);
        }

        /// <summary>
        /// オーナーのアカウントを返す
        /// </summary>
        /// <param name="tableName"></param>
        /// <returns></returns>
        public static string[][] SelectLoginOwnerData(string tableName)
        {
            // Returns every OWNER row, or an empty array if there is none.
            return Select("SELECT * FROM " + tableName + " WHERE AUTHORITY = @p0", "OWNER");
        }

        /// <summary>
        /// IDとパスワードが一致するアカウントを返す
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="userId"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        public static string[][] SelectLoginData(string tableName, string userId, string password)
        {
            // Both USER_ID and PASSWORD must equal the stored text exactly. No match gives an
            // empty array.
            return Select("SELECT * FROM " + tableName + " WHERE USER_ID = @p0 AND PASSWORD = @p1", userId, password);
        }

        /// <summary>
        /// 全てのアカウントを返す
        /// </summary>
        /// <param name="tableName"></param>
        /// <returns></returns>
        public static string[][] SelectUserArray(string tableName)
        {
            // "OWNER" sorts before "SUB", so owner accounts are listed first, each group ordered
            // by user id.
            return Select("SELECT * FROM " + tableName + " ORDER BY AUTHORITY, USER_ID");
        }

        /// <summary>
        /// アカウントを登録する
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="userId"></param>
        /// <param name="password"></param>
        /// <param name="authority"></param>
        public static void InsertUserData(string tableName, string userId, string password, string authority)
        {
            // USER_ID is the primary key, so inserting an id that already exists throws a
            // SqliteException.
            Execute("INSERT INTO " + tableName + " (USER_ID, PASSWORD, AUTHORITY) VALUES (@p0, @p1, @p2)", userId, password, authority);
        }

        /// <summary>
        /// アカウントを削除する
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="userId"></param>
        public static void DeleteUserData(string tableName, string userId)
        {
            Execute("DELETE FROM " + tableName + " WHERE USER_ID = @p0", userId);
        }

        /// <summary>
        /// データベースを開く テーブルが無ければ作る
        /// </summary>
        /// <returns></returns>
        private static SqliteConnection Open()
        {
            SqliteConnection connection = new SqliteConnection("Data Source=" + Path.Combine(MyAppSettings.GetSettingPath(), "WedgeShots.db"));
            connection.Open();
            // Builds 20 fragments like ", PICTURE1 TEXT NOT NULL DEFAULT ''", appended to both
            // data tables.
            string pictures = string.Concat(Enumerable.Range(1, PictureCount).Select(i => ", PICTURE" + i + " TEXT NOT NULL DEFAULT ''"));
            using (SqliteCommand command = connection.CreateCommand())
            {
                // IF NOT EXISTS makes this batch harmless on every open, but a table that already
                // exists is never altered to match this schema.
                command.CommandText =
                    "CREATE TABLE IF NOT EXISTS READ_DATA_TABLE (ID INTEGER PRIMARY KEY AUTOINCREMENT, READ_DATE TEXT NOT NULL, DATA TEXT NOT NULL" + pictures + ");" +
                    "CREATE TABLE IF NOT EXISTS SPECIFIED_DATA_TABLE (ID INTEGER PRIMARY KEY AUTOINCREMENT, READ_DATE TEXT NOT NULL, DATA TEXT NOT NULL" + pictures + ");" +
                    "CREATE TABLE IF NOT EXISTS USER_TABLE (USER_ID TEXT PRIMARY KEY, PASSWORD TEXT NOT NULL, AUTHORITY TEXT NOT NULL);";
                command.ExecuteNonQuery();
            }
            return connection;
        }

        private static SqliteCommand MakeCommand(SqliteConnection connection, string sql, object[] values)
        {
            SqliteCommand command = connection.CreateCommand();
            command.CommandText = sql;
            for (int i = 0; i < values.Length; i++)
            {
                command.Parameters.AddWithValue("@p" + i, values[i]);
            }
            return command;
        }

        private static void Execute(string sql, params object[] values)
        {
            using (SqliteConnection connection = Open())
            using (SqliteCommand command = MakeCommand(connection, sql, values))
            {
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// All rows are copied out before the connection is disposed. Convert.ToString turns DBNull
        /// into "" and the integer ID into text. With SELECT * on a data table, index 0 is ID, 1 is
        /// READ_DATE, 2 is DATA and 3..22 are PICTURE1..20.
        /// </summary>
        private static string[][] Select(string sql, params object[] values)
        {
            List<string[]> rows = new List<string[]>();
            using (SqliteConnection connection = Open())
            using (SqliteCommand command = MakeCommand(connection, sql, values))
            using (SqliteDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    rows.Add(Enumerable.Range(0, reader.FieldCount).Select(i => Convert.ToString(reader.GetValue(i))).ToArray());
                }
            }
            return rows.ToArray();
        }
    }
}
