/*
 * Wraps one open Firebird connection and maps table rows to and from AscentDALEntry objects.
 * Private SQLBuild helpers turn an entry's key, used or SQL fields into column lists and WHERE,
 * SET, ORDER BY and INSERT text, with values inlined as literals rather than bound as parameters.
 * GetTable, SearchTable and Load read through SqlSelect, and Save writes with INSERT or UPDATE
 * depending on the entry's status. SqlSelect and Save report failures through LastError instead of
 * throwing, and LastError is cleared when read, so callers check it after a call. Every statement
 * text is also appended to opcclient.log.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Text;
using System.Globalization;
using FirebirdSql.Data.FirebirdClient;

namespace Telveria.OPCClient.AscentDAL
{
    /// <summary>
    /// Owns the connection for its whole lifetime: the constructor opens it and Dispose closes it,
    /// so every query method must be called between the two.
    /// </summary>
    public class AscentConnection : IDisposable
    {
        /// <summary>
        /// The single connection every command runs on; Dispose sets it to null, after which a
        /// query would throw.
        /// </summary>
        private FbConnection _Database;
        private string _Connection;
        private string _LastErrorInternal;
        /// <summary>
        /// Opens a connection to the database.
        /// </summary>
        /// <param name="connection">String of form "User ID=NORTHWND;Password=password;Database=localhost;
        /// Character Set=ISO8859_1;Dialect=3;Role =Manager;initial catalog=dbname"</param>
        public AscentConnection(string connection)
        {
            // The connection opens here, so any exception from Open reaches the caller and no
            // instance is returned.
            this._Connection = connection;
            this._Database = new FbConnection(connection);
            this._Database.Open();
        }

        public void Dispose()
        {
            // The null check and the reset make a second Dispose call do nothing.
            if (this._Database != null)
            {
                this._Database.Close();
                this._Database.Dispose();
                this._Database = null;
            }
        }

        /// <summary>
        /// Error text that can be read once: the getter clears the stored value, so after one
        /// failure the first read returns the message and the second returns null. The setter also
        /// writes the message to the log file.
        /// </summary>
        public string LastError 
        {
            get 
            {
                string ret = _LastErrorInternal;
                _LastErrorInternal = null;
                return ret;
            }
            protected set
            {
                this.LogMsg("LastError: " + value);
                _LastErrorInternal = value;
            }
        }

        private void LogMsg(string msg)
        {
            // Opens the log in append mode, writes one line and closes it for each message; the
            // relative name resolves against the process's current directory. Any exception is
            // swallowed, so logging never interrupts the database work.
            try
            {
                System.IO.StreamWriter wr = new System.IO.StreamWriter("opcclient.log", true);
                wr.WriteLine(msg);
                wr.Close();
            }
            catch
            {
                // quietly fail - if can't log, do nothing eh.
            }
        }

        /// <summary>
        /// Runs one SELECT and maps each row into a new entry of the given type. fields, where and
        /// order are SQL fragments pasted into the statement; a null or empty fields selects *, and
        /// a null or empty where or order drops that clause. Example: fields "ID,NAME", where null
        /// and order "ID ASC" on table T give "SELECT ID,NAME FROM T ORDER BY ID ASC;". On an
        /// exception the rows already read are returned and the message goes to LastError, so an
        /// empty list alone cannot tell no rows apart from a failure.
        /// </summary>
        public List<AscentDALEntry> SqlSelect(Entity tableName, string fields, string where, string order)
        {
            List<AscentDALEntry> dbList = new List<AscentDALEntry>();

            AscentDALEntry entity;
            int count, max;
            string name;
            Field field;

            StringBuilder sb = new StringBuilder();
            sb.Append("SELECT ");
            if (fields == null || fields.Length == 0)
                sb.Append("*");
            else
                sb.Append(fields);
            sb.Append(" FROM ");
            sb.Append(AscentDALEntry.getTable(tableName));
            if (where != null && where.Length > 0)
            {
                sb.Append(" WHERE ");
                sb.Append(where);
            }
            if (order != null && order.Length > 0)
            {
                sb.Append(" ORDER BY ");
                sb.Append(order);
            }
            sb.Append(";");

            FbTransactionOptions options;
            options = new FbTransactionOptions();
            // The read runs in a Firebird concurrency (snapshot) transaction, which gives the
            // SELECT one consistent view of the data.
            options.TransactionBehavior = FbTransactionBehavior.Concurrency;

            FbTransaction tran = _Database.BeginTransaction(options);
            this.LogMsg("SQLCmd: " + sb.ToString());
            FbCommand myCommand = new FbCommand(sb.ToString(), _Database, tran);
            try
            {
                using (FbDataReader dr = myCommand.ExecuteReader())
                {
                    if (dr.HasRows)
                    {
                        while (dr.Read())
                        {
                            entity = AscentDALEntry.getEntity(tableName);
                            for (count = dr.VisibleFieldCount, max = 0; max < count; max++)
                            {
                                name = dr.GetName(max);
                                // Columns the entry type has no Field for map to EndOfFields and
                                // are skipped. NULL values are skipped too, which leaves the
                                // entry's default in place.
                                field = AscentDALEntry.getField(name);
                                if (field != Field.EndOfFields)
                                {
                                    object val = dr.GetValue(max);
                                    if (val != DBNull.Value)
                                    {
                                        // Conversion follows the field's declared type. xint goes
                                        // through Convert.ToInt32, so any numeric column type
                                        // within range works. xstring, xdouble and xbinary are
                                        // direct casts, so a column of another .NET type throws
                                        // InvalidCastException and ends the whole read in the
                                        // catch below.
                                        switch (AscentDALEntry.getFieldType(field))
                                        {
                                            case DataType.xstring:
                                                entity.setValue(field, (string)val);
                                                break;
                                            case DataType.xint:
                                                entity.setValue(field, Convert.ToInt32(val));
                                                break;
                                            case DataType.xdouble:
                                                entity.setValue(field, (double)val);
                                                break;
                                            case DataType.xbool:
                                                // Booleans are accepted as a bool, as a string whose
                                                // first character is 'T' (anything else, such as
                                                // "F", is false), or as an int where 0 is false. The
                                                // 'T'/'F' form matches what the WHERE, SET and
                                                // INSERT builders write. An empty string throws on
                                                // [0], and other value types leave the field unset.
                                                if (val is bool)
                                                    entity.setValue(field, (bool)val);
                                                else if (val is string)
                                                {
                                                    if (((string)val)[0] == 'T')
                                                    {
                                                        entity.setValue(field, true);
                                                    }
                                                    else
                                                    {
                                                        entity.setValue(field, false);
                                                    }
                                                }
                                                else if (val is int)
                                                {
                                                    if ((int)val == 0)
                                                    {
                                                        entity.setValue(field, false);
                                                    }
                                                    else
                                                    {
                                                        entity.setValue(field, true);
                                                    }
                                                }
                                                break;
                                            case DataType.xbinary:
                                                entity.setValue(field, (byte[])val);
                                                break;
                                        }
                                    }
                                }
                            }
                            // Marks the freshly loaded entry as clean, so Save skips it until it
                            // is changed.
                            entity.status = recordStatus.Unchanged;
                            dbList.Add(entity);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                this.LastError = "Exception: " + ex.Message + "\r\n" + ex.StackTrace;
            }
            myCommand.Dispose();
            tran.Dispose();

            return dbList;

        }

        /// <summary>
        /// Formats a value that is not a string, binary or bool as a SQL literal. Text that parses
        /// as a finite invariant-culture float is inlined as it is, e.g. "12.5" or "1e3". Anything
        /// else, including "NaN", "1,000" and null, becomes a quoted string with its quotes
        /// doubled, so "O'Brien" gives 'O''Brien' and null gives ''.
        /// </summary>
        private static string SQLNumericValue(string value)
        {
            double number;
            if (value != null && double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out number)
                && !double.IsNaN(number) && !double.IsInfinity(number))
            {
                return value;
            }
            return "'" + (value ?? string.Empty).Replace("'", "''") + "'";
        }

        /// <summary>
        /// Builds the column list for an entity type from a fresh entry of that type, so all of its
        /// SQL fields are included.
        /// </summary>
        private string SQLBuildFields(Entity tableName)
        {
            AscentDALEntry entity = AscentDALEntry.getEntity(tableName);
            return SQLBuildFields(entity, false);
        }

        /// <summary>
        /// Joins field names with commas, so ID, NAME and VAL give "ID,NAME,VAL".
        /// getActiveFieldsOnly picks the entry's used columns instead of all SQL fields. Returns
        /// null when there are none, which makes SqlSelect fall back to *.
        /// </summary>
        private string SQLBuildFields(AscentDALEntry entity, bool getActiveFieldsOnly)
        {
            Field[] fields;
            StringBuilder sb;

            if (getActiveFieldsOnly == true)
                fields = entity.getUsedCols();
            else
                fields = entity.getSQLField();
            sb = new StringBuilder();
            int i = 0, count = fields.Length;
            for (i = 0; i < count; i++)
            {
                sb.Append(AscentDALEntry.getField(fields[i]));
                if (i + 1 < count)
                {
                    sb.Append(",");
                }
            }
            if (sb.Length > 0)
                return sb.ToString();
            return null;
        }

        private string SQLBuildWhere(Entity tableName)
        {
            AscentDALEntry entity = AscentDALEntry.getEntity(tableName);
            return this.SQLBuildWhere(entity, true);
        }

        /// <summary>
        /// Builds "col = literal" terms joined by AND, from the key fields when getKeyOnly is true
        /// or from every used column otherwise. Strings are quoted with their quotes doubled,
        /// binary becomes x'hex' (BitConverter's "0A-FF" turned into "0AFF"), bools become 'T' or
        /// 'F', and the rest go through SQLNumericValue. Example: ID 5 and NAME "O'K" give "ID = 5
        /// AND NAME = 'O''K'". Null means there are no terms, and SqlSelect then drops the WHERE
        /// clause.
        /// </summary>
        private string SQLBuildWhere(AscentDALEntry entity, bool getKeyOnly)
        {
            Field[] usedFields;
            StringBuilder sb;

            if (getKeyOnly == true)
                usedFields = entity.getSQLKey();
            else
                usedFields = entity.getUsedCols();
            sb = new StringBuilder();
            int i = 0, count = usedFields.Length;
            for (i = 0; i < count; i++)
            {
                sb.Append(AscentDALEntry.getField(usedFields[i]));
                sb.Append(" = ");
                switch (AscentDALEntry.getFieldType(usedFields[i]))
                {
                    case DataType.xstring:
                        sb.Append("'");
                        sb.Append(entity.getValue(usedFields[i]).Replace("'", "''"));
                        sb.Append("'");
                        break;
                    case DataType.xbinary:
                        sb.Append("x'");
                        sb.Append(BitConverter.ToString(entity.getBinaryValue(usedFields[i])).Replace("-", ""));
                        sb.Append("'");
                        break;
                    case DataType.xbool:
                        sb.Append("'");
                        if (entity.getBoolValue(usedFields[i]) == true)
                        {
                            sb.Append("T");
                        }
                        else
                        {
                            sb.Append("F");
                        }
                        sb.Append("'");
                        break;
                    default:
                        sb.Append(SQLNumericValue(entity.getValue(usedFields[i])));
                        break;
                }

                if (i + 1 < count)
                {
                    sb.Append(" AND ");
                }
            }
            if (sb.Length > 0)
                return sb.ToString();
            return null;
        }

        /// <summary>
        /// Uses the same literal formatting as SQLBuildWhere, but joins the terms with ", " to form
        /// an UPDATE SET list. Save passes false, so every used column is assigned.
        /// </summary>
        private string SQLBuildSet(AscentDALEntry entity, bool getKeyOnly)
        {
            Field[] usedFields;
            StringBuilder sb;

            if (getKeyOnly == true)
                usedFields = entity.getSQLKey();
            else
                usedFields = entity.getUsedCols();

            sb = new StringBuilder();
            int i = 0, count = usedFields.Length;
            for (i = 0; i < count; i++)
            {
                sb.Append(AscentDALEntry.getField(usedFields[i]));
                sb.Append(" = ");
                switch (AscentDALEntry.getFieldType(usedFields[i]))
                {
                    case DataType.xstring:
                        sb.Append("'");
                        sb.Append(entity.getValue(usedFields[i]).Replace("'", "''"));
                        sb.Append("'");
                        break;
                    case DataType.xbinary:
                        sb.Append("x'");
                        sb.Append(BitConverter.ToString(entity.getBinaryValue(usedFields[i])).Replace("-", ""));
                        sb.Append("'");
                        break;
                    case DataType.xbool:
                        sb.Append("'");
                        if (entity.getBoolValue(usedFields[i]) == true)
                        {
                            sb.Append("T");
                        }
                        else
                        {
                            sb.Append("F");
                        }
                        sb.Append("'");
                        break;
                    default:
                        sb.Append(SQLNumericValue(entity.getValue(usedFields[i])));
                        break;
                }
                if (i + 1 < count)
                {
                    sb.Append(", ");
                }
            }
            if (sb.Length > 0)
                return sb.ToString();
            return null;
        }

        private string SQLBuildOrder(Entity tableName)
        {
            AscentDALEntry entity = AscentDALEntry.getEntity(tableName);
            return this.SQLBuildOrder(entity);
        }

        /// <summary>
        /// Turns the entry's Order list into text such as "COL ASC,COL2 DESC", or returns null when
        /// there are no order fields, in which case no ORDER BY is added.
        /// </summary>
        private string SQLBuildOrder(AscentDALEntry entity)
        {
            Order[] orders = entity.OrderByFields();
            StringBuilder sb = new StringBuilder();
            int i = 0, count = orders.Length;
            for (i = 0; i < count; i++)
            {
                sb.Append(AscentDALEntry.getField(orders[i].type));
                if (orders[i].ascending == true)
                {
                    sb.Append(" ASC");
                }
                else
                {
                    sb.Append(" DESC");
                }
                if (i + 1 < count)
                {
                    sb.Append(",");
                }
            }
            if (sb.Length > 0)
                return sb.ToString();
            return null;
        }

        /// <summary>
        /// Returns the INSERT column list and passes the matching VALUES list out through
        /// dataValues. Key fields come first as integers, where -1 means the value is taken by
        /// GEN_ID from the Firebird generator named after the table plus _GEN. Example: key ID = -1
        /// and used columns ID, NAME "x" and VAL "3" on table T give columns "ID,NAME,VAL" and
        /// values "GEN_ID( T_GEN, 1 ),'x',3".
        /// </summary>
        private string SQLBuildInsert(AscentDALEntry entity, out string dataValues)
        {
            Field[] keyFields = entity.getSQLKey();
            Field[] fields = entity.getUsedCols();
            StringBuilder sb = new StringBuilder();
            StringBuilder dataSb = new StringBuilder();
            int i = 0, subCount;
            int countKeys = keyFields.Length, countFields = fields.Length;
            int j = 0;
            int dupCount = 0;
            int tempInt;

            for (i = 0; i < countKeys; i++)
            {
                sb.Append(AscentDALEntry.getField(keyFields[i]));
                sb.Append(",");
                tempInt = entity.getIntValue(keyFields[i]);
                if (tempInt == -1)
                {
                    dataSb.Append("GEN_ID( " + AscentDALEntry.getTable(entity.type) + "_GEN, 1 )");
                    dataSb.Append(",");
                }
                else
                {
                    dataSb.Append(tempInt);
                    dataSb.Append(",");
                }
                // dupCount counts the keys found among the first countKeys used columns. The loop
                // below starts at that index, so it relies on the key columns sitting at the front
                // of the used-column list, which keeps them from being written twice.
                for (subCount = 0; subCount < countKeys; subCount++)
                {
                    if (fields[subCount] == keyFields[i])
                    {
                        dupCount++;
                        break;
                    }
                }
            }
            countFields = fields.Length;
            for (i = dupCount; i < countFields; i++)
            {
                sb.Append(AscentDALEntry.getField(fields[i]));
                switch (AscentDALEntry.getFieldType(fields[i]))
                {
                    case DataType.xstring:
                        dataSb.Append("'");
                        dataSb.Append(entity.getValue(fields[i]).Replace("'", "''"));
                        dataSb.Append("'");
                        break;
                    case DataType.xbinary:
                        dataSb.Append("x'");
                        dataSb.Append(BitConverter.ToString(entity.getBinaryValue(fields[i])).Replace("-", ""));
                        dataSb.Append("'");
                        break;
                    case DataType.xbool:
                        dataSb.Append("'");
                        if (entity.getBoolValue(fields[i]) == true)
                        {
                            dataSb.Append("T");
                        }
                        else
                        {
                            dataSb.Append("F");
                        }
                        dataSb.Append("'");
                        break;
                    default:
                        dataSb.Append(SQLNumericValue(entity.getValue(fields[i])));
                        break;

                }
                // Each key entry already ends in a comma, so commas are placed only between the
                // remaining columns.
                if (i + 1 < countFields)
                {
                    sb.Append(",");
                    dataSb.Append(",");
                }
            }
            dataValues = dataSb.ToString();
            if (sb.Length > 0)
                return sb.ToString();
            return null;
        }


        /// <summary>
        /// Returns a list of entities from the AscentDAL enumerate by Entity.
        /// </summary>
        /// <param name="tableName">Name of the entity to returned.</param>
        /// <returns></returns>
        public List<AscentDALEntry> GetTable(Entity tableName)
        {
            // Reads every row of the type with all its SQL fields, in the type's default order and
            // with no filter.
            string fields = this.SQLBuildFields(tableName);
            string order = this.SQLBuildOrder(tableName);

            return this.SqlSelect(tableName, fields, null, order);
        }
        /// <summary>
        /// Works as a query by example: each used column of the entry becomes an equality test, and
        /// all SQL fields are returned.
        /// </summary>
        public List<AscentDALEntry> SearchTable(AscentDALEntry entity)
        {
            string where = SQLBuildWhere(entity, false);
            string fields = SQLBuildFields(entity, false);
            string order = SQLBuildOrder(entity);
            return SqlSelect(entity.type, fields, where, order);
        }

        /// <summary>
        /// Fills the entry from the database only when its used columns match exactly one row. With
        /// zero or several matches the entry is left as it was, LastError explains why, and false
        /// is returned.
        /// </summary>
        public bool Load(AscentDALEntry entity)
        {
            List<AscentDALEntry> returnList = SearchTable(entity);
            if (returnList.Count == 1)
            {
                entity.Copy(returnList[0]);
                return true;
            }
            else if (returnList.Count == 0)
            {
                LastError = "Load Failed to matching record in database";
            }
            else
            {
                LastError = "Load Failed " + returnList.Count + " records located? (Expecting 1)";
            }
            return false;
        }
        /// <summary>
        /// Writes the entry according to its status. Unchanged returns true without touching the
        /// database, and Insert builds an INSERT. Any other status builds an UPDATE whose SET
        /// covers the used columns and whose WHERE uses only the key fields, e.g. "UPDATE T SET
        /// NAME = 'x' WHERE ID = 5;". On success the status becomes Unchanged and true is returned;
        /// on an exception the status is kept, LastError is set and false is returned.
        /// </summary>
        public bool Save(AscentDALEntry entity)
        {
            if (entity.status == recordStatus.Unchanged)
            {
                //no change
                return true;
            }

            StringBuilder buf = new StringBuilder();

            if (entity.status == recordStatus.Insert)
            {
                string cols, values;
                //add this object to the data base.
                cols = SQLBuildInsert(entity, out values);
                buf.Append("INSERT INTO ");
                buf.Append(AscentDALEntry.getTable(entity.type));
                buf.Append(" (");
                buf.Append(cols);
                buf.Append(") VALUES (");
                buf.Append(values);
                buf.Append(")");
            }
            else  // update record that has been changed. 
            {
                string where, set;
                //get where clause that should select only this record
                where = SQLBuildWhere(entity, true);

                //get the set clause that contains the changed data
                set = SQLBuildSet(entity, false);
                buf.Append("UPDATE ");
                buf.Append(AscentDALEntry.getTable(entity.type));
                buf.Append(" SET ");
                buf.Append(set);
                buf.Append(" WHERE ");
                buf.Append(where);
            }

            buf.Append(";");
            bool retValue = false;
            this.LogMsg("SQLCmd: " + buf.ToString());
            FbCommand myCommand = new FbCommand(buf.ToString(), _Database);
            try
            {
                using (FbDataReader dr = myCommand.ExecuteReader())
                {

                    if (dr.HasRows)
                    {
                        while (dr.Read())
                        {
                            int count = dr.VisibleFieldCount;
                            entity.status = recordStatus.Unchanged;

                        }

                    }
                }

                entity.status = recordStatus.Unchanged;
                retValue = true;
            }
            catch (Exception ex)
            {
                this.LastError = "Exception: " + ex.Message + "\r\n" + ex.StackTrace;
            }
            myCommand.Dispose();

            return retValue;
        }

        public bool Delete(AscentDALEntry entity)
        {
            return false;
        }

    }


}
