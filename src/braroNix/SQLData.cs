/*
 * Keeps a SQLite store of records that pair an smtp_address with a cn_address, handled as NSSMTPCN
 * objects. Init opens the shared connection and then makes sure the table exists, so it must run
 * before the other methods. EditCNSMTP works as an upsert keyed on cn_address: check_duplicate
 * counts the matching rows, and AddCNSMTP inserts when there are none. GetSMTPCNList reads every
 * row back. Each method catches its own exceptions, so failures show up only as empty or default
 * results.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;

namespace braroNix
{
    public class SQLData
    {
        /// <summary>
        /// Stays null until ConnectionSQL constructs it. If the constructor succeeds but Open
        /// throws, the field is set to a closed connection. The later null checks then pass, and
        /// the commands fail inside their try blocks.
        /// </summary>
        public SQLiteConnection sqlite_conn;

        /// <summary>
        /// Order matters: create_smtp_cn checks sqlite_conn, so the connection has to exist before
        /// the table check.
        /// </summary>
        public void Init()
        {
            ConnectionSQL();
            create_smtp_cn();
        }

        private void ConnectionSQL()
        {
            try
            {
                string appDataPath = zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(51220);
                // Environment variables in the fetched directory string are expanded. If the
                // result is empty, only the file name is used, and it resolves against the current
                // working directory.
                appDataPath = Environment.ExpandEnvironmentVariables(appDataPath);
                if (!string.IsNullOrEmpty(appDataPath))
                    appDataPath = System.IO.Path.Combine(appDataPath, zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(51244));
                else
                    appDataPath = zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(51244);
                // The connection string is built as a fetched prefix, then the file path, then a
                // fetched suffix.
                sqlite_conn = new SQLiteConnection(zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(51276) + appDataPath +
                                                   zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(51304));
                sqlite_conn.Open();
            }
            catch (Exception)
            {
            }
        }

        private void close_connect()
        {
            if (sqlite_conn != null)
                sqlite_conn.Close();
        }

        /// <summary>
        /// Doubles each single quote, as SQL string literals require; for example O'Neil becomes
        /// O''Neil. A null value is returned unchanged.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }

        /// <summary>
        /// Returns how many rows match cn_address. It returns 0 when the connection is null or the
        /// query throws, so a failed lookup makes EditCNSMTP take the insert path.
        /// </summary>
        private int check_duplicate(NSSMTPCN data)
        {
            var count = 0;
            // The escaped cn_address is spliced between two fetched fragments. The closing
            // fragment 28646 is the same one the update in EditCNSMTP uses.
            var SqlStr = zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(51378) + EscapeSql(data.cn_address) +
                         zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(28646);
            try
            {
                if (sqlite_conn != null)
                {
                    DataTable rs = new DataTable();
                    using (SQLiteCommand cmd = sqlite_conn.CreateCommand())
                    {
                        cmd.CommandText = SqlStr;
                        using (SQLiteDataReader reader = cmd.ExecuteReader())
                        {
                            rs.Load(reader);
                        }
                    }
                    if (rs.Rows.Count > 0)
                    {
                        count = rs.Rows.Count;
                        rs.Clear();
                    }
                }
            }
            catch (Exception)
            {
            }

            return count;
        }

        /// <summary>
        /// Inserts one row and does not check for duplicates; EditCNSMTP is the path that avoids
        /// repeating a cn_address.
        /// </summary>
        public void AddCNSMTP(NSSMTPCN data)
        {
            //do insert table
            try
            {
                if (data != null)
                {
                    // Null or empty fields become "", so the stored values are empty strings
                    // rather than missing text.
                    if (string.IsNullOrEmpty(data.smtp_address))
                        data.smtp_address = "";
                    if (string.IsNullOrEmpty(data.cn_address))
                        data.cn_address = "";
                    string SqlStr = zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(51472) + EscapeSql(data.smtp_address) + zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(51592) +
                                    EscapeSql(data.cn_address) +
                                    zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(51602);
                    using (SQLiteCommand cmd = new SQLiteCommand(SqlStr, sqlite_conn))
                    {
                        // Any error, including a null connection, is swallowed, so callers get no
                        // signal that nothing was stored.
                        cmd.ExecuteNonQuery();
                    }
                }
            }
            catch
            {
            }
        }


        /// <summary>
        /// Upsert keyed on cn_address. Any count above zero, including counts above one, runs the
        /// update instead of an insert.
        /// </summary>
        public void EditCNSMTP(NSSMTPCN data)
        {
            try
            {
                if (data != null)
                {
                    if (string.IsNullOrEmpty(data.smtp_address))
                        data.smtp_address = "";
                    if (string.IsNullOrEmpty(data.cn_address))
                        data.cn_address = "";
                    if (check_duplicate(data) == 0)
                    {
                        AddCNSMTP(data);
                    }
                    else
                    {
                        // Sets smtp_address for the rows whose cn_address matches the given one.
                        string SqlStr = zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(51610) + EscapeSql(data.smtp_address) +
                                        zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(51690) +
                                        EscapeSql(data.cn_address) +
                                        zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(28646);
                        using (SQLiteCommand cmd = new SQLiteCommand(SqlStr, sqlite_conn))
                        {
                            cmd.ExecuteNonQuery();
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns a new list on every call. The list is empty when there is no connection or when
        /// the query throws, and rows read before an exception are dropped.
        /// </summary>
        public List<NSSMTPCN> GetSMTPCNList()
        {
            List<NSSMTPCN> smtpcnList = new List<NSSMTPCN>();
            try
            {
                if (sqlite_conn != null)
                {
                    string SqlString = zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(51734);
                    DataTable rs = new DataTable();
                    using (SQLiteCommand cmd = new SQLiteCommand(SqlString, sqlite_conn))
                    {
                        using (SQLiteDataReader dr = cmd.ExecuteReader())
                        {
                            rs.Load(dr);
                        }
                    }

                    // rs is created above and is never null here, so this check always passes.
                    if (rs != null && rs.Rows != null)
                        foreach (DataRow dr in rs.Rows)
                        {
                            NSSMTPCN smtpcn = new NSSMTPCN();
                            // Columns are looked up by fetched names. ToString turns a DBNull
                            // value into "".
                            smtpcn.smtp_address = dr[zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(45472)].ToString();
                            smtpcn.cn_address = dr[zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(45500)].ToString();
                            smtpcnList.Add(smtpcn);
                        }
                }
            }
            catch (Exception)
            {
            }

            return smtpcnList;
        }

        /// <summary>
        /// Reads table names from a fetched query and compares each one with a fetched table name,
        /// then runs the create statement only when that name is not found.
        /// </summary>
        public void create_smtp_cn()
        {
            try
            {
                bool tableExists = false;
                if (sqlite_conn != null)
                {
                    List<string> tableNames = new List<string>();
                    // tableNames is always empty at this point, so the lookup always runs.
                    if (tableNames.Count == 0)
                    {
                        var sql = zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(51790);
                        try
                        {
                            // GetDataTable returns null on failure; the resulting exception is
                            // caught here and tableNames stays empty, which leads to a create attempt.
                            var dt = GetDataTable(sql);
                            foreach (DataRow r in dt.Rows)
                            {
                                // Takes the first column of each result row as the table name.
                                tableNames.Add(r.ItemArray[0].ToString());
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }

                    foreach (var tableName in tableNames)
                    {
                        if (tableName == zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(51918))
                        {
                            tableExists = true;
                        }
                    }

                    // The create statement also runs when the lookup failed. If the table exists
                    // after all, the resulting error is caught below.
                    if (!tableExists)
                        try
                        {
                            String CreateTable =zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(51946);
                            var myCommand = sqlite_conn.CreateCommand();
                            myCommand.CommandText = CreateTable;
                            myCommand.ExecuteNonQuery();
                        }
                        catch (Exception)
                        {
                        }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns null when there is no connection or the query throws, so callers must check for
        /// null. Load reads all rows before the reader is disposed, which keeps the returned table
        /// usable.
        /// </summary>
        public DataTable GetDataTable(string sql)
        {
            try
            {
                if (sqlite_conn != null)
                {
                    DataTable dt = new DataTable();
                    using (SQLiteCommand cmd = new SQLiteCommand(sql, sqlite_conn))
                    {
                        using (SQLiteDataReader dr = cmd.ExecuteReader())
                        {
                            dt.Load(dr);
                            return dt;
                        }
                    }
                }

                return null;
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
