/*
 * Runs parameterized SQL against the file dravotiaDb.sqlite in the user's Personal folder. Each
 * call opens its own connection and closes it before returning. insertDeleteUpdateQuery returns
 * the affected row count, readerQuery fills a DataSet, and scalarQuery returns a single value.
 * Errors are handled differently: the non-query and scalar calls let exceptions reach the caller,
 * while readerQuery prints them and returns whatever was filled.
 */
using System;
using System.IO;
using Mono.Data.Sqlite;

using System.Data;


namespace DravoTia
{
    public static class pbmSqliteHelper
    {
        /// <summary>
        /// The connection string is computed once, when the class is first used.
        /// </summary>
        static string conStr = pbmAppDataFolderFileNameDb();

        static string pbmAppDataFolderFileNameDb()
        {
            string appDataPath = Path.Combine(Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), "dravotiaDb.sqlite");

            // Mono.Data.Sqlite accepts the "URI=file:" form of connection string.
            string pbmAppDataFolderFileNameDb = "URI=file:" + appDataPath;

            return pbmAppDataFolderFileNameDb;
        }

        /// <summary>
        /// Returns the number of rows affected. Exceptions from Open or from the command reach the
        /// caller.
        /// </summary>
        public static int insertDeleteUpdateQuery(string cmd, params SqliteParameter[] parameters)
        {
            int responseInt = 0;
            
            SqliteConnection sqLiteCon = null;

            sqLiteCon = new SqliteConnection(conStr);

            using (SqliteCommand cmdObj = sqLiteCon.CreateCommand())
            {
                cmdObj.CommandText = cmd;
                cmdObj.Parameters.AddRange(parameters);

                sqLiteCon.Open();

                responseInt = cmdObj.ExecuteNonQuery();
            }

            sqLiteCon.Close();
            sqLiteCon.Dispose();

            return responseInt;
        }

        /// <summary>
        /// Fill opens and closes the connection itself when it is passed a closed one. On error the
        /// DataSet is returned empty or partly filled.
        /// </summary>
        public static DataSet readerQuery(string query, params SqliteParameter[] parameters)
        {
            SqliteConnection sqLiteCon = null;

            DataSet dataSetRet = new DataSet();
            SqliteDataAdapter adapter = null;

            try
            {
                sqLiteCon = new SqliteConnection(conStr);

                adapter = new SqliteDataAdapter(query, sqLiteCon);
                adapter.SelectCommand.Parameters.AddRange(parameters);
                    
                adapter.Fill(dataSetRet);                    
            }
            catch (Exception exp)
            {
                Console.WriteLine(exp.ToString());
            }
            finally
            {
                adapter.Dispose();                               
                sqLiteCon.Close();
                sqLiteCon.Dispose();
            }

            return dataSetRet;
        }


        /// <summary>
        /// Returns the first column of the first row, or null when the query yields no rows.
        /// Exceptions are rethrown to the caller after cleanup.
        /// </summary>
        public static object scalarQuery(string query, params SqliteParameter[] parameters)
        {
            object responseObject = null;

            SqliteCommand oLiteCmd = null;
            SqliteConnection connection = null;
            
            try
            {
                connection = new SqliteConnection(conStr);
                oLiteCmd = new SqliteCommand(connection);

                // A newly created connection is always closed, so this Open always runs.
                if (connection.State == System.Data.ConnectionState.Closed)
                    connection.Open();

                oLiteCmd.CommandText = query;
                oLiteCmd.Parameters.AddRange(parameters);
                responseObject = oLiteCmd.ExecuteScalar();

                return responseObject;
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                oLiteCmd.Dispose();
                connection.Close();
                connection.Dispose();
            }            
        }
    }
}
