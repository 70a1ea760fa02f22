/*
 * Wraps one MySQL connection whose server, database and credentials come from the application's
 * appSettings. The connection is opened on construction and reopened on demand before each
 * command. DoNoReturnCmd runs statements that return no rows and reports whether any row was
 * affected, while ReturnCmd copies a query's result set into a DataTable. Connect, DoNoReturnCmd
 * and ReturnCmd share the iTries counter: on a MySqlException the failing method waits 500 ms and
 * calls itself again, up to three retries, then resets the counter and rethrows.
 */
using System;
using MySql.Data.MySqlClient;
using System.Configuration;
using System.Data;
using System.Diagnostics;
using System.Threading;

namespace Torvovio.MySql
{
    public class MySqlConnect
    {
        /// <summary>
        /// Created once per instance and reused by every command; only Disconnect closes it, and
        /// the next command reopens it through Connect.
        /// </summary>
        MySqlConnection MySqlCon = new MySqlConnection();
        /// <summary>
        /// Retry count shared by Connect, DoNoReturnCmd and ReturnCmd; each resets it to 0 on
        /// success or after giving up, so the next call again gets three retries.
        /// </summary>
        private int iTries = 0;

        /// <summary>
        /// A new connection starts Closed, so construction always attempts Connect; a failure left
        /// after its retries is written to the trace output and rethrown, so no instance is
        /// returned.
        /// </summary>
        public MySqlConnect()
        {
            try
            {
                // if so, open connection to serer
                if (MySqlCon.State != ConnectionState.Open)
                {
                    this.Connect();
                }
            }
            catch (MySqlException ex)
            {
                Trace.WriteLine(ex.Message);
                throw ex;
            }
        }

        public void Connect()
        {
            try
            {
                // Read database login info
                string sqlserver = ConfigurationSettings.AppSettings["Server"];
                string database = ConfigurationSettings.AppSettings["Database"];
                string username = ConfigurationSettings.AppSettings["Username"];
                string password = ConfigurationSettings.AppSettings["Password"];

                // Create Connection
                MySqlCon.ConnectionString = "server=" + sqlserver + ";" +
                                   "uid=" + username + ";" +
                                   "pwd=" + password + ";database=" + database + ";";
                // Open Connection
                MySqlCon.Open();
                // Success clears the counter so a later failure gets its full three retries again.
                iTries = 0;
            }
            catch (MySqlException ex)
            {
                // With iTries at 0, 1 and 2 the method sleeps 500 ms and recurses, so Connect
                // makes at most four attempts and waits 1.5 s in total before the fourth failure
                // is rethrown.
                if (iTries < 3)
                {
                    iTries++;
                    Thread.Sleep(500);
                    this.Connect();
                }
                else
                {
                    iTries = 0;
                    throw ex;
                }
            }

        }

        /// <summary>
        /// Sends noncommand queries
        /// </summary>
        /// <param name="sCommandString"></param>
        public bool DoNoReturnCmd(string sCommandString)
        {
            try
            {
                // A Closed connection is reopened directly; a Broken one is closed first, because
                // Open can only be called on a closed connection.
                if (MySqlCon.State == ConnectionState.Closed)
                {
                    this.Connect();
                }
                else if (MySqlCon.State == ConnectionState.Broken)
                {
                    this.Disconnect();
                    this.Connect();
                }
                // Polls every 500 ms while the connection reports an in-progress state, with no
                // upper limit on the wait.
                while (MySqlCon.State == ConnectionState.Connecting ||
                        MySqlCon.State == ConnectionState.Executing ||
                        MySqlCon.State == ConnectionState.Fetching)
                {
                    Thread.Sleep(500);
                }
                if (MySqlCon.State == ConnectionState.Open)
                {
                    MySqlCommand SQLCommand = new MySqlCommand(sCommandString, MySqlCon);
                    // ExecuteNonQuery returns the affected-row count, so an UPDATE matching no
                    // rows gives 0 and the method returns false; one or more affected rows ends in
                    // true.
                    if (SQLCommand.ExecuteNonQuery() < 1)
                    {
                        iTries = 0;
                        return false;
                    }
                }
            }
            catch (MySqlException ex)
            {
                // Connect's own retries run inside this try: once they are exhausted, Connect
                // resets iTries to 0 and rethrows, so this catch starts a fresh series of up to
                // three retries of the whole command.
                if (iTries < 3)
                {
                    iTries++;
                    Thread.Sleep(500);
                    return this.DoNoReturnCmd(sCommandString);
                }
                else
                {
                    iTries = 0;
                    throw ex;
                }
            }

            iTries = 0;
            return true;
        }

        /// <summary>
        /// Executes a command and returns the results
        /// </summary>
        /// <param name="sCommandString"></param>
        public DataTable ReturnCmd(string sCommandString)
        {
            try
            {
                DataTable dtResults = new DataTable();

                if (MySqlCon.State == ConnectionState.Closed)
                {
                    this.Connect();
                }
                else if (MySqlCon.State == ConnectionState.Broken)
                {
                    this.Disconnect();
                    this.Connect();
                }
                while (MySqlCon.State == ConnectionState.Connecting ||
                        MySqlCon.State == ConnectionState.Executing ||
                        MySqlCon.State == ConnectionState.Fetching)
                {
                    Thread.Sleep(500);
                }

                if (MySqlCon.State == ConnectionState.Open)
                {
                    MySqlCommand SQLCommand = new MySqlCommand(sCommandString, MySqlCon);
                    using (MySqlDataReader SQLReader = SQLCommand.ExecuteReader()) // schließt den Reader auch bei einem Fehler
                    {
                        if (SQLReader != null)
                        {
                            // Columns are added by name only, in reader order, so the row values
                            // below can be assigned by the same index.
                            for (int i = 0; i < SQLReader.FieldCount; i++)
                            {
                                dtResults.Columns.Add(SQLReader.GetName(i));
                            }

                            //  Stores the SQL query into a dataset to pass
                            //  back to the client
                            while (SQLReader.Read())
                            {
                                DataRow dataRow = dtResults.NewRow();
                                for (int i = 0; i < SQLReader.FieldCount; i++)
                                {
                                    dataRow[i] = SQLReader[i];
                                }
                                dtResults.Rows.Add(dataRow);
                            }
                        }
                        SQLReader.Close();
                    }
                    iTries = 0;
                    return dtResults;
                }
                else
                {
                    // A connection that is not Open after the wait leads to a plain Exception,
                    // which the MySqlException handler below does not catch, so no retry happens.
                    this.Disconnect();
                    iTries = 0;
                    throw new Exception("Connection could not be established");
                }
            }
            catch (MySqlException ex)
            {
                if (iTries < 3)
                {
                    iTries++;
                    Thread.Sleep(500);
                    return this.ReturnCmd(sCommandString);
                }
                else
                {
                    iTries = 0;
                    throw ex;
                }
            }

        }

        /// <summary>
        /// Closes the shared connection; the next command finds it Closed and reconnects.
        /// </summary>
        public void Disconnect()
        {
            MySqlCon.Close();
        }
    }
}
