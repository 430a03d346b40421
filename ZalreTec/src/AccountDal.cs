/*
 * Keeps the program's account records in a local encrypted SQL Server Compact file and moves them
 * between that file and an AccountsDataSet through one shared TableAdapterManager.
 * ConnectToLocalDatabase must run first: it builds the manager and its two table adapters, has
 * GetAccountsDatabaseFile pick a usable file and give both adapters one connection to it, and then
 * fills both tables. GetAccountsDatabaseFile tries several candidate folders in turn, calling
 * CreateDatabaseFile to build a new file with the expected schema when one is missing or a reset
 * is asked for. UpdateAccountsDatabase later writes dataset changes back through the same manager.
 * Most failures are logged and reported as a false return value instead of an exception.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.Data.SqlServerCe;
using System.IO;
using System.Reflection;
using ZalreTec.AccountsDataSetTableAdapters;

namespace ZalreTec
{
    public class AccountDal
    {
        /// <summary>
        /// Created on the first ConnectToLocalDatabase call and null until then, which is what
        /// UpdateAccountsDatabase checks before writing.
        /// </summary>
        private TableAdapterManager mTableAdapterManager;

        /// <summary>
        /// Adapters are created only when missing, so repeated calls reuse them, but each call
        /// still gives them a new connection through GetAccountsDatabaseFile. Returns false when no
        /// database file could be set up or when duplicate cleanup fails.
        /// </summary>
        public bool ConnectToLocalDatabase(AccountsDataSet accounts)
        {
            if (mTableAdapterManager == null)
                mTableAdapterManager = new TableAdapterManager();

            if (mTableAdapterManager.AccountTableAdapter == null)
                mTableAdapterManager.AccountTableAdapter = new AccountTableAdapter();

            if (mTableAdapterManager.EbayIdTableAdapter == null)
                mTableAdapterManager.EbayIdTableAdapter = new EbayIdTableAdapter();

            // With reset false an existing file is kept as it is; only a missing file is created.
            if (GetAccountsDatabaseFile(false))
            {
                try
                {
                    mTableAdapterManager.AccountTableAdapter.Fill(accounts.Account);
                    mTableAdapterManager.EbayIdTableAdapter.Fill(accounts.EbayId);
                }
                catch (SqlCeException ex)
                {
                    // A SqlCeException while filling leads to a reset: the existing file at the
                    // first usable path is deleted and recreated, so any stored accounts are lost
                    // and the refill reads empty tables. An exception from this second fill is not
                    // caught here and reaches the caller.
                    Logger.LogWarning(MethodBase.GetCurrentMethod(), ex.Message);
                    
                    GetAccountsDatabaseFile(true);

                    mTableAdapterManager.AccountTableAdapter.Fill(accounts.Account);
                    mTableAdapterManager.EbayIdTableAdapter.Fill(accounts.EbayId);
                }
                catch (ConstraintException ex)
                {
                    try
                    {
                        // A ConstraintException is handled as duplicate ID values in the Account
                        // table: the extra rows are removed straight from the file and both tables
                        // are then filled again.
                        Logger.LogWarning(MethodBase.GetCurrentMethod(), ex.Message);

                        string accountCommand = "SELECT ID,LastLoginDateTime FROM Account";
                        string deleteCommand = "DELETE FROM Account WHERE LastLoginDateTime = @lastLogin";

                        // Opened by hand because ExecuteResultSet needs an open connection.
                        mTableAdapterManager.AccountTableAdapter.Connection.Open();

                        var command = new SqlCeCommand(accountCommand, mTableAdapterManager.AccountTableAdapter.Connection);
                        // The result set is updatable so a duplicate row can be removed on its own;
                        // the explicit Close below closes the connection.
                        var dataReader = command.ExecuteResultSet(ResultSetOptions.Updatable);

                        // Holds the IDs seen so far, so the first row read for each ID stays and
                        // every later one is deleted; rows with IDs 1, 2, 1 lose only the third.
                        // The SELECT has no ORDER BY, so which duplicate survives follows the
                        // file's read order.
                        var accountIDs = new System.Collections.Generic.HashSet<int>();

                        while (dataReader.Read())
                        {
                            var accountID = dataReader.GetInt32(0);

                            if (accountIDs.Contains(accountID))
                            {
                                Logger.LogWarning(MethodBase.GetCurrentMethod(), "Duplicate Sentry account found");

                                dataReader.Delete();
                            }
                            else
                                accountIDs.Add(accountID);
                        }

                        // Closed before refilling so that Fill, which opens a closed connection
                        // itself, leaves it closed afterwards.
                        mTableAdapterManager.AccountTableAdapter.Connection.Close();

                        mTableAdapterManager.AccountTableAdapter.Fill(accounts.Account);
                        mTableAdapterManager.EbayIdTableAdapter.Fill(accounts.EbayId);
                    }
                    catch (Exception e)
                    {
                        // Any failure during cleanup or the refill ends with false, and the
                        // dataset may be left partly filled.
                        Logger.LogError(MethodBase.GetCurrentMethod(), e);
                        return false;
                    }
                }

                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Needs ConnectToLocalDatabase to have run so the manager and its connection exist. EbayId
        /// is written before Account; if that first update throws, Account is not written, the
        /// message is logged as a warning and false is returned.
        /// </summary>
        public bool UpdateAccountsDatabase(AccountsDataSet accounts)
        {
            try
            {
                if (mTableAdapterManager == null)
                {
                    Logger.LogError(MethodBase.GetCurrentMethod(), "Table adapter is null");
                    return false;
                }

                mTableAdapterManager.EbayIdTableAdapter.Update(accounts.EbayId);
                mTableAdapterManager.AccountTableAdapter.Update(accounts.Account);

                return true;
            }
            catch (Exception ex)
            {
                Logger.LogWarning(MethodBase.GetCurrentMethod(), ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Returns true at the first candidate path where both adapters get a connection. With
        /// reset true an existing file is deleted and rebuilt. Returns false when every path fails
        /// or when a PlatformNotSupportedException appears at any step.
        /// </summary>
        private bool GetAccountsDatabaseFile(bool reset)
        {
            // Trying different locations for users with different permissions
            var savePaths = new StringCollection();
            try
            {
                // Check if we can create the ZalreTec directory
                if (!Directory.Exists(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData, Environment.SpecialFolderOption.Create) + @"\ZalreTec"))
                {
                    // The Exists check passes SpecialFolderOption.Create, which makes the
                    // application data folder itself if needed; this line adds the subfolder. Any
                    // failure here silently drops this candidate.
                    Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\ZalreTec");
                }
                savePaths.Add(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\ZalreTec\Accounts.sdf");
            }
            catch { }
            try
            {
                // Check if we can create the ZalreTec directory
                if (!Directory.Exists(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create) + @"\ZalreTec"))
                {
                    Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\ZalreTec");
                }
                savePaths.Add(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\ZalreTec\Accounts.sdf");
            }
            catch { }
            try
            {
                // LocalPath is joined to the file name with no separator, so it must end in one; a
                // LocalPath of D:\Data\ gives D:\Data\Accounts.sdf.
                if (Properties.Settings.Default.SentryDataDirectory != null && !String.IsNullOrEmpty(Properties.Settings.Default.SentryDataDirectory.LocalPath))
                {
                    savePaths.Add(Properties.Settings.Default.SentryDataDirectory.LocalPath + "Accounts.sdf");
                }
            }
            catch { }
            try
            {
                // The startup folder is the last fallback.
                savePaths.Add(ModMain.StartupPath + @"\Accounts.sdf");
            }
            catch { }

            var connectionString = "";
            // True means the file already existed and was not rebuilt in this pass; only then is a
            // delete-and-recreate retry allowed after a failed connection.
            var wasFound = true;
            foreach (var savePath in savePaths)
            {
                // Must match the string used in CreateDatabaseFile, since the file is encrypted
                // with the settings given when it was created.
                connectionString = String.Format("Data Source = \"{0}\"; LCID=1033; Encrypt = TRUE; Password=\"DB_PASSWORD_PLACEHOLDER\";", savePath);

                wasFound = true;
                // check if file exists locally
                if (!File.Exists(savePath))
                {
                    try
                    {
                        wasFound = false; // this is so we try and create the file again if it cant be opened.
                        CreateDatabaseFile(savePath);
                    }
                    catch (SqlCeException ex)
                    {
                        Logger.LogWarning(MethodBase.GetCurrentMethod(), "Could not create the Accounts file at the path '" + savePath + "'. The following exception occurred: " + ex.Message);
                        continue;
                    }
                    catch (PlatformNotSupportedException e)
                    {
                        Logger.LogWarning(MethodBase.GetCurrentMethod(), e.Message);
                        return false;
                    }
                    catch (Exception ex)
                    {
                        Logger.LogError(MethodBase.GetCurrentMethod(), "Could not create the Accounts file at the path '" + savePath + "'. The following exception occurred: " + ex.Message);
                        continue;
                    }
                }
                else if (reset) // this is for when we are resetting the database
                {
                    try
                    {
                        // A reset removes the file even when it is readable, discarding its data.
                        File.Delete(savePath);
                        wasFound = false; // this is so we try and create the file again if it cant be opened.
                        CreateDatabaseFile(savePath);
                    }
                    catch (SqlCeException ex)
                    {
                        Logger.LogWarning(MethodBase.GetCurrentMethod(), "Could not create the Accounts file at the path '" + savePath + "'. The following exception occurred: " + ex.Message);
                        continue;
                    }
                    catch (PlatformNotSupportedException e)
                    {
                        Logger.LogWarning(MethodBase.GetCurrentMethod(), e.Message);
                        return false;
                    }
                    catch (Exception ex)
                    {
                        Logger.LogError(MethodBase.GetCurrentMethod(), "Could not create the Accounts file at the path '" + savePath + "'. The following exception occurred: " + ex.Message);
                        continue;
                    }
                }
                try
                {
                    // The connection is only constructed here, not opened, so problems with the
                    // file itself show up later when Fill opens it.
                    var conn = new SqlCeConnection(connectionString);
                    mTableAdapterManager.AccountTableAdapter.Connection = conn;
                    mTableAdapterManager.EbayIdTableAdapter.Connection = conn;

                    Logger.LogInformation(MethodBase.GetCurrentMethod(), "Connected to Database File at path '" + savePath + "'", LogCategory.SentryAccountSetup);
                    return true;
                }
                catch (SqlCeException ex)
                {
                    Logger.LogWarning(MethodBase.GetCurrentMethod(), "Could not open the Accounts file at the path '" + savePath + "'. The following exception occurred: " + ex.Message);
                }
                catch (PlatformNotSupportedException e)
                {
                    Logger.LogWarning(MethodBase.GetCurrentMethod(), e.Message);
                    return false;
                }
                catch (Exception ex)
                {
                    Logger.LogError(MethodBase.GetCurrentMethod(), "Could not open the Accounts file at the path '" + savePath + "'. The following exception occurred: " + ex.Message);
                    Logger.LogError(MethodBase.GetCurrentMethod(), ex);
                }


                // Only a file that existed before gets one retry: it is deleted, rebuilt and
                // connected again. A file created in this pass is not rebuilt a second time, so if
                // the retry also fails the loop moves to the next path.
                if (wasFound)
                {
                    Logger.LogInformation(MethodBase.GetCurrentMethod(), "Retrying creation and opening of Accounts file at path '" + savePath + "'", LogCategory.SentryAccountSetup);

                    try
                    {
                        File.Delete(savePath);
                        CreateDatabaseFile(savePath);

                        var retryConn = new SqlCeConnection(connectionString);
                        mTableAdapterManager.AccountTableAdapter.Connection = retryConn;
                        mTableAdapterManager.EbayIdTableAdapter.Connection = retryConn;

                        return true;
                    }
                    catch (SqlCeException ex)
                    {
                        Logger.LogWarning(MethodBase.GetCurrentMethod(), "Could not open the Accounts file at the path '" + savePath + "'. The following exception occurred: " + ex.Message);
                    }
                    catch (PlatformNotSupportedException e)
                    {
                        Logger.LogWarning(MethodBase.GetCurrentMethod(), e.Message);
                        return false;
                    }
                    catch (Exception ex)
                    {
                        Logger.LogError(MethodBase.GetCurrentMethod(), "Could not open the Accounts file at the path '" + savePath + "'. The following exception occurred: " + ex.Message);
                        Logger.LogError(MethodBase.GetCurrentMethod(), ex);
                    }
                }
            }
            // Reached when every candidate failed or none could be added to the list.
            return false;
        }

        /// <summary>
        /// Builds a new encrypted database at the path with the two tables the adapters read and
        /// write, so the column lists must stay in step with AccountsDataSet. Exceptions are
        /// rethrown so callers can sort them by type.
        /// </summary>
        private void CreateDatabaseFile(string path)
        {
            var connectionString = String.Format("Data Source = \"{0}\"; LCID=1033; Encrypt = TRUE; Password=\"DB_PASSWORD_PLACEHOLDER\";", path);

            try
            {
                var engine = new SqlCeEngine(connectionString);
                engine.CreateDatabase();
                var connection = new SqlCeConnection(connectionString);
                connection.Open();
                SqlCeCommand command = connection.CreateCommand();
                command.CommandText = "CREATE TABLE Account (ID int NOT NULL, LastLoginDateTime datetime NULL, Email nvarchar (100) NULL, AccountID int NULL, EncPassword varbinary (100) NULL, EncUsername varbinary (100) NULL, EncDurationRemaining varbinary (100) NULL, LastVersionUsed int NOT NULL)";
                command.ExecuteNonQuery();
                command.CommandText = "CREATE TABLE EbayId (SentryAccountID int NOT NULL, Username nvarchar (100) NOT NULL, EncPassword varbinary (100) NULL, IsDefault bit NOT NULL)";
                command.ExecuteNonQuery();
                connection.Close();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
