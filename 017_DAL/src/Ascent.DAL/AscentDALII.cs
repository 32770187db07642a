/*
 * Wraps an Entity Framework object context and a separate raw Firebird connection that point at
 * the same database. Setup turns the constructor input into a server, file, user and password,
 * builds one connection string for each, opens the raw connection and rejects a database whose
 * DATABASE_INFO version differs from the expected constant. Entity add, update, delete and refresh
 * calls run under a per-thread reentrant lock (LockGet/LockRelease), and each call ends in its own
 * SaveChanges or Refresh. Generator ids and the change-notification procedure use the raw
 * connection under a separate monitor, so they never wait on that lock. Dispose drops both
 * connections, and Reconnect rebuilds them from the stored credentials.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Text.RegularExpressions;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using FirebirdSql.Data.FirebirdClient;
using System.Linq;
using System.Linq.Expressions;

namespace Telveria.Ascent.DAL
{
    /// <summary>
    /// Callers must dispose instances, since Setup leaves the raw FbConnection open for the
    /// object's whole lifetime.
    /// </summary>
    public class AscentDALCore : IDisposable
    {
        //----------------------------------------- Private constants

        private const int _DatabaseVersion = 248;

        //----------------------------------------- Variables

        private string _DBFile;
        /// <summary>
        /// The file, user and password are kept only so Reconnect can call Setup again after
        /// Dispose has cleared the context.
        /// </summary>
        private string _Username;
        private string _Password;
        protected AscentDAL _DAL;
        private FbConnection _FBConnection;
        /// <summary>
        /// Guards the shared raw connection in GenID and InformAscentOfChange; it is unrelated to
        /// the thread-ownership lock below.
        /// </summary>
        private object _LockFBConnection = new object();
        private object _LockObject = new object();
        /// <summary>
        /// Owner thread and re-entry depth of the LockGet lock; both are read and written only
        /// inside lock(_LockObject).
        /// </summary>
        private Thread _LockThread = null;
        private int _ThreadCount = 0;


        //----------------------------------------- Constructors

        private AscentDALCore()
        { }

        public AscentDALCore(string connectionString, bool isConnectionString)
        {
            // A true flag means the string holds User=/Password=/Database= pairs; otherwise it is
            // a bare database path used with built-in default credentials.
            if (isConnectionString)
                Setup(connectionString);
            else
                Setup(connectionString, "SYSDBA", "masterkey");
        }

        public AscentDALCore(string dbFile)
        {
            // The input is treated as a connection string if it contains "user=" in any letter
            // case, e.g. "Database=x.fdb;User=bob"; any other input is a database path.
            if (dbFile.ToLower().IndexOf("user=") >= 0)
                Setup(dbFile);
            else
                Setup(dbFile, "SYSDBA", "masterkey");
        }
        public AscentDALCore(string dbFile, string username, string password)
        {
            Setup(dbFile, username, password);
        }

        /// <summary>
        /// Returns the named group "label" from the first case-insensitive match, e.g.
        /// "User=(?&lt;label&gt;[^;]*)" on "Database=a.fdb;User=bob;" gives "bob"; returns null
        /// when there is no match.
        /// </summary>
        private string GetLabel(string regex, string target)
        {
            Regex r = new Regex(regex, RegexOptions.IgnoreCase);
            Match m = r.Match(target);
            if (m.Success)
                return m.Groups["label"].Value;
            return null;
        }

        public void Reconnect()
        {
            // Setup runs again only when Dispose has nulled the context, so on a live instance
            // this call does nothing.
            if (_DAL == null)
                Setup(_DBFile, _Username, _Password);
        }

        private void Setup(string connectionString)
        {
            //http://www.codeproject.com/KB/database/connectionstrings.aspx

            string username = GetLabel("User=(?<label>[^;]*)", connectionString);
            string password = GetLabel("Password=(?<label>[^;]*)", connectionString);
            string database = GetLabel("Database=(?<label>[^;]*)", connectionString);

            // A missing User= or Password= entry falls back to the same default credentials the
            // path-only constructors use.
            if (username == null)
                username = "SYSDBA";
            if (password == null)
                password = "masterkey";

            Setup(database, username, password);
        }

        private void Setup(string dbFile, string username, string password)
        {
            _DBFile = dbFile;
            _Username = username;
            _Password = password;

            // More than two colon-separated parts means a server prefix: "srv:C:\db\a.fdb" splits
            // into three parts, so serverName is "srv" and dbFile becomes "C:\db\a.fdb".
            // "C:\db\a.fdb" has only two parts and stays on localhost.
            string[] dbFileParts = dbFile.Split(':');
            string serverName = "localhost";
            if (dbFileParts.Count() > 2)
            {
                serverName = dbFileParts[0];
                //Skip over the servername, and the trailing :
                dbFile = dbFile.Substring(serverName.Length + 1);
            }

            StringBuilder efConnectionStringBuilder = new StringBuilder();
            // The EF string names the embedded conceptual, storage and mapping resources; the
            // Firebird settings are nested inside the quoted provider connection string, so the
            // closing quote below is required.
            efConnectionStringBuilder.Append("metadata=res://*/AscentDAL.csdl|res://*/AscentDAL.ssdl|res://*/AscentDAL.msl;");
            efConnectionStringBuilder.Append("provider=FirebirdSql.Data.FirebirdClient;provider connection string=\"");
            efConnectionStringBuilder.Append("character set=NONE;");
            efConnectionStringBuilder.Append("data source=");
            efConnectionStringBuilder.Append(serverName);
            efConnectionStringBuilder.Append(";initial catalog=");
            efConnectionStringBuilder.Append(dbFile);
            efConnectionStringBuilder.Append(";user id=");
            efConnectionStringBuilder.Append(username);
            efConnectionStringBuilder.Append(";password=");
            efConnectionStringBuilder.Append(password);
            //Connectoin poling does not wo
            efConnectionStringBuilder.Append(";Pooling=false");

            efConnectionStringBuilder.Append("\"");

            // The context gets its own connection; SQL that bypasses the entity model goes through
            // _FBConnection below.
            _DAL = new AscentDAL(efConnectionStringBuilder.ToString());


            StringBuilder connectionStringBuilder = new StringBuilder();
            connectionStringBuilder.Append("DataSource=");
            connectionStringBuilder.Append(serverName);
            connectionStringBuilder.Append(";Database=");
            connectionStringBuilder.Append(dbFile);
            connectionStringBuilder.Append(";User=");
            connectionStringBuilder.Append(username);
            connectionStringBuilder.Append(";password=");
            connectionStringBuilder.Append(password);
            //Connectoin poling does not wo
            connectionStringBuilder.Append(";Pooling=false");
            connectionStringBuilder.Append(";");

            _FBConnection = new FbConnection(connectionStringBuilder.ToString());
            _FBConnection.Open();

            // The version check opens the context connection, so a wrong file or wrong credentials
            // fail here during construction.
            CheckDataBaseVersion();
        }

        public void Dispose()
        {
            // Failures during disposal are swallowed so the second resource is still released and
            // both fields end up null, which is the state Reconnect tests for.
            if (_DAL != null)
            {
                try
                {
                    _DAL.Dispose();
                }
                catch
                { }
                _DAL = null;
            }
            if (_FBConnection != null)
            {
                try
                {
                    _FBConnection.Close();
                    _FBConnection.Dispose();
                }
                catch
                { }
                _FBConnection = null;
            }
        }


        private void CheckDataBaseVersion()
        {
            OpenDatabase();
            // Only the first DATABASE_INFO row is read. For example, a stored DBVERSION of 247
            // throws a message listing 247 against the expected 248.
            DATABASE_INFO dbInfo = _DAL.DATABASE_INFO.Select(x => x).FirstOrDefault();
            if (dbInfo == null)
                throw new Exception("Sorry, can not determine the database version");
            if (dbInfo.DBVERSION != _DatabaseVersion)
                throw new Exception("Sorry, database version not supported. \r\n DB Version: " + dbInfo.DBVERSION +
                    " \r\n Expected Version: " + _DatabaseVersion);
        }

        //----------------------------------------- Properties

        public AscentDAL DAL
        {
            get { return this._DAL; }
        }


        public AscentDALSort<T> Sort<T>(SortType sortMode) where T : EntityObject
        {
            // The cast only succeeds when the runtime object also implements AscentDALIF;
            // otherwise it throws InvalidCastException.
            return new AscentDALSort<T>(sortMode, (AscentDALIF)this, false);
        }


        //----------------------------------------- Methods

        public void OpenDatabase()
        {
            // The connection is opened only from the Closed state, so calling this again on an
            // open connection is harmless.
            if (_DAL.Connection.State == ConnectionState.Closed)
                _DAL.Connection.Open();
        }

        public void CloseDatabase()
        {
            if (_DAL.Connection.State != ConnectionState.Closed)
                _DAL.Connection.Close();
        }

        /// <summary>
        /// The CLR type name is used as the entity set name, e.g. a MACHINE entity maps to
        /// "MACHINE"; a null entity gives null.
        /// </summary>
        public string GetTableName(EntityObject entity)
        {
            string tableName = null;
            if (entity != null)
                tableName = entity.GetType().Name;
            return tableName;
        }

        public void Add(EntityObject entity)
        {
            LockGet();
            try
            {
                // An entity without a key is new and is added to its set; a keyed but detached
                // entity is attached as Unchanged. SaveChanges then writes every pending change
                // tracked by the context, not only this entity's.
                if (entity.EntityKey == null)
                    DAL.AddObject(GetTableName(entity), entity);
                else if (entity.EntityState == System.Data.EntityState.Detached)
                    DAL.Attach(entity);
                DAL.SaveChanges();
            }
            finally
            {
                LockRelease();
            }
        }

        public void Add(List<EntityObject> objList)
        {
            LockGet();
            try
            {
                // Null items are skipped, and all the remaining ones are written by a single
                // SaveChanges after the loop.
                for (int i = 0, iLen = objList.Count; i < iLen; i++)
                {
                    if (objList[i] != null)
                    {
                        EntityObject entity = objList[i];

                        if (entity.EntityKey == null)
                            DAL.AddObject(GetTableName(entity), entity);
                        else if (entity.EntityState == System.Data.EntityState.Detached)
                            DAL.Attach(entity);
                    }
                }
                DAL.SaveChanges();
            }
            finally
            {
                LockRelease();
            }
        }
        public void Add(EntityObject[] objList)
        {
            LockGet();
            try
            {
                for (int i = 0, iLen = objList.Length; i < iLen; i++)
                {
                    if (objList[i] != null)
                    {
                        EntityObject entity = objList[i];

                        if (entity.EntityKey == null)
                            DAL.AddObject(GetTableName(entity), entity);
                        else if (entity.EntityState == System.Data.EntityState.Detached)
                            DAL.Attach(entity);
                    }
                }
                DAL.SaveChanges();
            }
            finally
            {
                LockRelease();
            }
        }

        public void Update(EntityObject entity)
        {
            LockGet();
            try
            {
                // Attaching and then forcing the state to Modified makes SaveChanges write all
                // properties. The nested Add finds the entity attached and only saves; the lock is
                // reentrant, so Add's LockGet just raises the count to 2.
                if (entity.EntityKey != null && entity.EntityState == System.Data.EntityState.Detached)
                {
                    DAL.Attach(entity);
                    DAL.ObjectStateManager.ChangeObjectState(entity, System.Data.EntityState.Modified);
                }
                Add(entity);
            }
            finally
            {
                LockRelease();
            }
        }
        public void Update(List<EntityObject> objList)
        {
            // ToArray routes the list to the array overload, so both forms share the
            // attach-and-mark logic.
            Update(objList.ToArray());
        }
        public void Update(EntityObject[] objList)
        {
            LockGet();
            try
            {
                foreach (EntityObject entity in objList)
                {
                    if (entity != null && entity.EntityKey != null && entity.EntityState == System.Data.EntityState.Detached)
                    {
                        DAL.Attach(entity);
                        DAL.ObjectStateManager.ChangeObjectState(entity, System.Data.EntityState.Modified);
                    }
                }
                // Overload resolution picks Add(EntityObject[]) here, which skips the nulls again
                // and saves everything in one call.
                Add(objList);
            }
            finally
            {
                LockRelease();
            }
        }

        public void Delete(Object obj)
        {
            LockGet();
            try
            {
                // DeleteObject only marks the object as deleted, and the object must already be
                // tracked by this context; the row is removed by SaveChanges.
                DAL.DeleteObject(obj);
                DAL.SaveChanges();
            }
            finally
            {
                LockRelease();
            }
        }

        public void Delete<E>(List<E> objList)
        {
            LockGet();
            try
            {
                // Every item is marked first and one SaveChanges removes them all together.
                for (int i = 0, iLen = objList.Count; i < iLen; i++)
                    DAL.DeleteObject(objList[i]);
                DAL.SaveChanges();
            }
            finally
            {
                LockRelease();
            }
        }
        public void Delete<E>(E[] objList)
        {
            LockGet();
            try
            {
                for (int i = 0, iLen = objList.Length; i < iLen; i++)
                    DAL.DeleteObject(objList[i]);
                DAL.SaveChanges();
            }
            finally
            {
                LockRelease();
            }
        }

        public void Refresh(EntityObject entity)
        {
            LockGet();
            try
            {
                if (entity.EntityKey == null)
                    DAL.AddObject(GetTableName(entity), entity);
                else if (entity.EntityState == System.Data.EntityState.Detached)
                    DAL.Attach(entity);
                // StoreWins overwrites the entity's property values with the current database
                // values, discarding unsaved edits to it.
                DAL.Refresh(RefreshMode.StoreWins, entity);
            }
            finally
            {
                LockRelease();
            }
        }

        public void Refresh(List<EntityObject> objList)
        {
            LockGet();
            try
            {
                for (int i = 0, iLen = objList.Count; i < iLen; i++)
                {
                    if (objList[i] != null)
                    {
                        EntityObject entity = objList[i];

                        if (entity.EntityKey == null)
                            DAL.AddObject(GetTableName(entity), entity);
                        else if (entity.EntityState == System.Data.EntityState.Detached)
                            DAL.Attach(entity);
                    }
                }
                // The whole list, including any null items skipped above, is handed to a single
                // Refresh call.
                DAL.Refresh(RefreshMode.StoreWins, objList);
            }
            finally
            {
                LockRelease();
            }
        }

        public void Refresh(EntityObject[] objList)
        {
            LockGet();
            try
            {
                for (int i = 0, iLen = objList.Length; i < iLen; i++)
                {
                    if (objList[i] != null)
                    {
                        EntityObject entity = objList[i];

                        if (entity.EntityKey == null)
                            DAL.AddObject(GetTableName(entity), entity);
                        else if (entity.EntityState == System.Data.EntityState.Detached)
                            DAL.Attach(entity);
                    }
                }
                DAL.Refresh(RefreshMode.StoreWins, objList);
            }
            finally
            {
                LockRelease();
            }
        }

        public EntityObject GetByKey(EntityKey key)
        {
            LockGet();
            EntityObject obj = null;
            try
            {
                // GetObjectByKey returns the tracked instance when the context already holds one,
                // and otherwise queries the store.
                obj = (EntityObject)DAL.GetObjectByKey(key);
            }
            finally
            {
                LockRelease();
            }
            return obj;
        }

        private List<Telveria.Ascent.DAL.MACHINE> GetMachineTable()
        {
            LockGet();
            try
            {
                // Loads every MACHINE row into memory under the lock, so the rows are materialised
                // before the lock is released.
                return DAL.MACHINE.Select(x => x).ToList();
            }
            finally
            {
                LockRelease();
            }
        }
        private List<Telveria.Ascent.DAL.MACHINE> GetMachineTable(string name)
        {
            LockGet();
            try
            {
                return DAL.MACHINE.Where(x => x.NAME == name).ToList();
            }
            finally
            {
                LockRelease();
            }
        }

        public int GenID(EntityObject entity)
        {
            string generator = GetTableName(entity);
            // The generator name is the type name plus "_GEN", e.g. MACHINE gives MACHINE_GEN. A
            // null entity gives "_GEN", which fails the name check below with ArgumentException.
            return GenID(generator + "_GEN");
        }

        public int GenID(string generator)
        {
            // The name is pasted into the SQL text, so only identifiers that start with a letter
            // and continue with letters, digits, '_' or '$' are accepted.
            if (generator == null || !Regex.IsMatch(generator, "^[A-Za-z][A-Za-z0-9_$]*$"))
                throw new ArgumentException("Invalid generator name", "generator");

            int id = 0;
            StringBuilder sb = new StringBuilder();
            sb.Append("SELECT GEN_ID(");
            sb.Append(generator);
            // GEN_ID(name,1) advances the generator by one and returns the new value, evaluated
            // for each DATABASE_INFO row selected.
            sb.Append(",1) FROM DATABASE_INFO;");


            lock (_LockFBConnection)
            {
                FbCommand cmd = new FbCommand(sb.ToString(), _FBConnection);
                using (FbDataReader reader = cmd.ExecuteReader())
                {
                    #region Read
                    // The id ends up as the last row's value; with no rows, or with a value of a
                    // type not listed below, it stays 0.
                    while (reader.Read())
                    {
                        object val = reader.GetValue(0);
                        //byte
                        //sbyte
                        //short
                        //int
                        //long
                        //ushort
                        //uint
                        //ulong
                        if (val is System.Int64)
                            id = (int)((long)val);
                        else if (val is System.UInt64)
                            id = (int)((ulong)val);
                        else if (val is System.Int32)
                            id = (int)val;
                        else if (val is System.UInt32)
                            id = (int)((uint)val);
                        else if (val is System.Int16)
                            id = (Int16)(short)val;
                        else if (val is System.UInt16)
                            id = (UInt16)(ushort)val;
                    }
                    #endregion
                }
            }

            return id;
        }


        public void InformAscentOfChange()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("execute PROCEDURE NOTIFYCOMMITPROC;");

            // This shares the raw connection with GenID, so both take the same monitor to keep
            // their commands from running on it at the same time.
            lock (_LockFBConnection)
            {
                FbCommand cmd = new FbCommand(sb.ToString(), _FBConnection);
                using (FbDataReader reader = cmd.ExecuteReader())
                {
                    // Any rows the procedure returns are read and discarded so the reader is fully
                    // consumed before it is disposed.
                    while (reader.Read())
                        reader.GetValue(0);
                }
                cmd.Dispose();
            }
        }




        //----------------------------------------------------------------

        public delegate void LockedOperation();
        /// <summary>
        /// These delegates are the bodies that Execute runs while holding the LockGet lock.
        /// </summary>
        public delegate T LockedOperation<T>();

        /// <summary>
        /// A reentrant lock owned by one thread: the first call records the owner with a count of
        /// 1, and further calls by the owner increment the count. Other threads poll every 100 ms
        /// until the owner is cleared, with no queue or timeout.
        /// </summary>
        public void LockGet()
        {
            Thread thread = Thread.CurrentThread;

            bool ok = false;
            while (!ok)
            {
                lock (_LockObject)
                {
                    if (_LockThread == null)
                    {
                        // Ownership is claimed inside lock(_LockObject), so two waiting threads
                        // can never both see a null owner and claim it.
                        _LockThread = thread;
                        _ThreadCount = 1;
                        ok = true;
                    }
                    else
                        if (_LockThread == thread)
                        {
                            _ThreadCount++;
                            ok = true;
                        }
                }
                if (!ok)
                    Thread.Sleep(100);
            }
        }

        /// <summary>
        /// Every LockGet must be matched by a LockRelease, as the finally blocks do; the owner is
        /// cleared only when the count reaches 0. Calls from a thread that is not the owner are
        /// ignored.
        /// </summary>
        public void LockRelease()
        {
            Thread thread = Thread.CurrentThread;

            lock (_LockObject)
            {
                if (_LockThread == thread)
                {
                    _ThreadCount--;
                    if (_ThreadCount <= 0)
                        _LockThread = null;
                }
            }
        }

        /// <summary>
        /// Runs a caller's delegate under the lock so several DAL calls can form one serialised
        /// block; the inner calls re-enter the lock instead of blocking on it.
        /// </summary>
        public T Execute<T>(LockedOperation<T> operation)
        {
            T returnValue;

            LockGet();
            try
            {
                returnValue = operation();
            }
            finally
            {
                // The release sits in finally, so an exception thrown by the delegate still frees
                // the lock before it reaches the caller.
                LockRelease();
            }
            return returnValue;
        }

        public void Execute(LockedOperation operation)
        {
            LockGet();
            try
            {
                operation();
            }
            finally
            {
                LockRelease();
            }
        }
    }
}
