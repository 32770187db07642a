/*
 * Maps entity kinds and field identifiers onto table names, column names and value types, and
 * gives every entity record typed, converting get and set accessors plus load, save and delete
 * calls that go through an AscentConnection. Subclasses tagged with EntityTypeAttribute are found
 * once by reflection and stored in two static tables keyed by Entity, and getEntity and the
 * getTable* lookups read those tables. The base accessors convert between int, double, bool and
 * string by looking up the field's declared type and calling the matching virtual accessor, so a
 * subclass only has to serve each field in its own type. Two flags, loaded and changed, decide
 * whether load, save and delete reach the database at all. AscentDALScheduleEntry is one such
 * entity and holds fourteen int-, enum-, string- or bool-valued columns.
 */
using System;
using System.Collections;
using System.Reflection;

namespace Telveria.OPCClient.AscentDAL{
	/// <summary>
	/// Base class of the database entities.
	/// </summary>
	public class AscentDALEntry
	{

		/// <summary>
		/// Guards the one-time build of the two reflection tables in UpdateStaticList.
		/// </summary>
		private static object listLockObject=new	object();
		//needs to be synchronized. synch in the UpdateStaticList()
		private static Hashtable EntityToType = null;
		/// <summary>
		/// Maps each Entity value to its EntityTypeAttribute instance; it is always set before
		/// EntityToType, so a non-null EntityToType means both tables are filled.
		/// </summary>
		private static Hashtable EntityToAttrib = null;

		/// <summary>
		/// Indexed by the numeric Entity value: getTable casts an index to Entity and back, so each
		/// name must sit at its enum member's position.
		/// </summary>
		private static string[] TableName = {"NONE","MEAS_LOCATION","SCHEDULE_ENTRY","REF_UNIT_TYPE","ENG_UNIT_TYPE","SENSOR"};

		/// <summary>
		/// Indexed by the numeric Field value, and kept position for position with FieldType; both
		/// arrays hold 28 entries, so a name at index i has type FieldType[i].
		/// </summary>
		private static string[] FieldName = {"NONE",
												"MEAS_LOC_SITE","MEAS_LOC_ID","ORDERING_SEQ",
												"SE_TYPE","SE_ACTIVE","DESCRIPTION","OPC_ID",
												"MASTER_SLAVE_TYPE",
												"RU_TYPE_CODE","PHYSICS_DESCR",
												"EU_DB_SITE","EU_DB_ID","EU_TYPE_CODE","MULT_FACT_TO_REF","REFER_OFF_TO_REF","FORMAT_STR","NAME","ABBREV",
												"SENSOR_SITE","SENSOR_DB","SENSOR_ID","SENSOR_TYPE","SENSOR_OPC",
												"NUMDATA_EU_DB_SITE","NUMDATA_EU_DB_ID","NUMDATA_EU_TYPE_CODE","IS_PROCESS_VARIABLE"};
		
		/// <summary>
		/// Declared value type of each column, in the same order as FieldName; for example index 7,
		/// "OPC_ID", is xstring and index 23, "SENSOR_OPC", is xbool.
		/// </summary>
		private static DataType[] FieldType = { DataType.NONE,
												  DataType.xint,	 DataType.xint,  DataType.xint,
												  DataType.xint,	 DataType.xbool, DataType.xstring, DataType.xstring, 
												  DataType.xint,                                
												  DataType.xint,  DataType.xstring,					
												  DataType.xint,  DataType.xint,  DataType.xint, DataType.xdouble, DataType.xdouble, DataType.xstring, DataType.xstring, DataType.xstring,
												  DataType.xint,  DataType.xint,  DataType.xint,  DataType.xint,  DataType.xbool,
												  DataType.xint,  DataType.xint,  DataType.xint,  DataType.xbool};
		/// <summary>
		/// Private, so a subclass cannot chain to it and must pass an Entity through one of the
		/// protected constructors.
		/// </summary>
		private	AscentDALEntry()
		{
			// can't call this constructor !
		}
		/// <summary>
		/// Connection used by the parameterless LoadEntity, SaveEntity and deleteEntity; the
		/// overloads that take a connection overwrite it first.
		/// </summary>
		public AscentConnection _Database = null;

		//To update the static list by every call to getEntity(). REMARK: should be updated only if the classes change (and in fact never change at runtime)
		private static void UpdateStaticList()
		{
			//Update the list of class type only after call of getEntity().
			//For minor optimization (just do it once !)
			if (EntityToType == null)
			{
				// Double-checked locking: the null test outside the lock avoids locking after the
				// first build, and the test inside stops two threads from both building the
				// tables.
				lock(listLockObject)
				{
					//Check again inside the lock.
					if (EntityToType == null)
					{
						// The tables are filled in locals and published only once complete, so no
						// reader can see a partly filled table.
						Hashtable entityToType = new Hashtable();
						Hashtable entityToAttrib = new Hashtable();
                        // Only the assembly that defines EntityTypeAttribute is scanned; entity
                        // classes elsewhere are never registered.
                        System.Reflection.Assembly assembly = System.Reflection.Assembly.GetAssembly(typeof(EntityTypeAttribute));
						Type[]  assembly_types = assembly.GetTypes();
						for (int i = 0, _Len = assembly_types.Length ; i < _Len ; ++i)
						{
							// Only the first attribute on a type is used for registration.
							EntityTypeAttribute[] attributes = (EntityTypeAttribute[])assembly_types[i].GetCustomAttributes(typeof(EntityTypeAttribute), true);
							if (attributes.Length > 0)
							{
								// Hashtable.Add throws on a duplicate key, so two classes tagged
								// with the same Entity make the build throw; that exception is
								// raised before the try blocks in the callers and is not
								// swallowed.
								entityToType.Add(attributes[0].EntityType, assembly_types[i]);
								entityToAttrib.Add(attributes[0].EntityType, attributes[0]);
							}
						}
						// The barrier keeps the write to EntityToAttrib ahead of the write to
						// EntityToType, which is the field the unlocked null tests read.
						EntityToAttrib = entityToAttrib;
						System.Threading.Thread.MemoryBarrier();
						EntityToType = entityToType;
					}
				}
			}
		}

		#region protected constructors
		/// <summary>
		/// Record starts with both flags false, so status reports New and a save is skipped until a
		/// setter marks it changed.
		/// </summary>
		protected AscentDALEntry(Entity xtype)
		{
			type = xtype;
		}

		protected AscentDALEntry(Entity xtype, AscentConnection database)
		{
			type = xtype;
			_Database = database;
		}        
		#endregion
		/// <summary>
		/// The main entity type. 
		/// </summary>
		public Entity type;
		
		/// <summary>
		/// protected state variables. 
		/// </summary>
		protected bool changed;
		/// <summary>
		/// True once the record is known to match a stored row; LoadEntity does not query again
		/// while it is set.
		/// </summary>
		protected bool loaded;
		protected bool saved;

		/// <summary>
		/// Derived only from loaded and changed: not loaded gives New even when changed, loaded and
		/// unchanged gives Unchanged, loaded and changed gives Changed. The saved flag is not read.
		/// </summary>
		public recordStatus status
		{
			get
			{
				if (!loaded)
					return recordStatus.New;
				if (!changed)
					return recordStatus.Unchanged;
				return recordStatus.Changed;
			}
			// Assigning a status overwrites all three flags; a value outside the three cases
			// leaves them as they are.
			set
			{
				switch (value)
				{
					// New also sets changed, so a later SaveEntity reaches the database even if no
					// field was set.
					case recordStatus.New : 
						loaded = false;
						changed = true;
						saved = false;
						break;
					case recordStatus.Changed : 
						loaded = true;
						changed = true;
						saved = false;
						break;
					case recordStatus.Unchanged : 
						loaded = true;
						changed = false;
						saved = false;
						break;
				}
			}
		}
		#region Static Functions
		/// <summary>
		/// Case-insensitive linear search over FieldName; "meas_loc_id" matches index 2 and returns
		/// (Field)2, and an unknown name gives Field.NONE. The name must be non-null and non-empty
		/// because its first character is read.
		/// </summary>
		public static Field getField(string fieldName)
		{
			// The lowered character is not used by the comparison, which already ignores case.
			char c = fieldName[0];
			if (Char.IsUpper(c))
				c = Char.ToLower(c);
			for (int i=0;i<FieldName.Length;i++)
			{
				if (String.Compare(FieldName[i],fieldName,true)==0)
					return (Field)i;
			}
			return Field.NONE;
		}

		/// <summary>
		/// Inverse of the lookup by name: returns the column name at the field's numeric position.
		/// </summary>
		public static string getField(Field fieldID)
		{
			return FieldName[(int)fieldID];
		}

		/// <summary>
		/// Same case-insensitive search as getField, returning the type at the matching index;
		/// "opc_id" matches index 7 and gives xstring, and an unknown name gives DataType.NONE.
		/// </summary>
		public static DataType getFieldType(string fieldName)
		{
			char c = fieldName[0];
			if (Char.IsUpper(c)) c = Char.ToLower(c);
			for (int i=0;i<FieldName.Length;i++)
			{
				if (String.Compare(FieldName[i],fieldName,true)==0)
					return FieldType[i];
			}
			return DataType.NONE;
		}

		/// <summary>
		/// Used by every converting accessor below to choose its branch; NONE makes those accessors
		/// return their fallback value.
		/// </summary>
		public static DataType getFieldType(Field field)
		{
			if ((int)field>=0 && (int)field<=FieldType.Length)
				return FieldType[(int)field];
			return DataType.NONE;
		}

		/// <summary>
		/// Builds the reflection tables on first use, then creates an instance of the class
		/// registered for the Entity through its public parameterless constructor. An unregistered
		/// Entity gives a null Type, CreateInstance throws, the catch swallows it and null is
		/// returned.
		/// </summary>
		public static AscentDALEntry getEntity(Entity type)
		{
			//Update the list of class type only after call of getEntity().
			//For minor optimization (just do it once !)
			if (EntityToType == null)
			{
				UpdateStaticList();
			}
			AscentDALEntry result = null;
			try
			{
				// Hashtable indexer returns null for a missing key instead of throwing.
				Type classType = (Type)EntityToType[type];
                result = (AscentDALEntry)System.Activator.CreateInstance(classType);
			}
			catch
			{
			}
			return result;
		}


		/// <summary>
		/// Find the name of table from the given entity type. 
		/// return null if the type is not found.
		/// </summary>
		/// <param name="field"></param>
		/// <returns></returns>
		public static string getTable(Entity field)
		{
			if ((int)field>=0 && (int)field<=TableName.Length)
				return TableName[(int)field];
			return null;
		}

		/// <summary>
		/// Reverse of getTable(Entity): "schedule_entry" matches index 2 without regard to case and
		/// returns (Entity)2; no match gives Entity.NONE. The name must be non-empty.
		/// </summary>
		public static Entity getTable(string fieldName)
		{
			char c = fieldName[0];
			if (Char.IsUpper(c)) c = Char.ToLower(c);
			for (int i=0;i<TableName.Length;i++)
			{
				if (String.Compare(TableName[i],fieldName,true)==0)
					return (Entity)i;
			}
			return Entity.NONE;
		}
        #endregion

        #region Getting key and table Info
		/// <summary>
		/// Finds a public parameterless method named getSQLKey on the registered class and invokes
		/// it with the Type as target, which works for a static method such as the one on
		/// AscentDALScheduleEntry. Any failure in lookup or invocation yields null.
		/// </summary>
		public static Field[] getTableKey(Entity type)
		{
			//Update the list of class type only after call of getEntity().
			//For minor optimization (just do it once !)
			if (EntityToType == null)
				UpdateStaticList();

			Field[] result = null;
			
			try
			{
				Type classType = (Type)EntityToType[type];
				// An empty Type array limits the search to overloads with no parameters.
				MethodInfo SQLkeyfunc = classType.GetMethod("getSQLKey", new Type[0]);
				if (SQLkeyfunc != null)
					result = (Field[])SQLkeyfunc.Invoke(classType,null);				
			}
			catch
			{
			}
			return result;
		}

		/// <summary>
		/// Same reflection pattern as getTableKey, reading the full column list from the class's
		/// getSQLField.
		/// </summary>
		public static Field[] getTableCols(Entity type)
		{
			//Update the list of class type only after call of getEntity().
			//For minor optimization (just do it once !)
			if (EntityToType == null)
				UpdateStaticList();

			Field[] result = null;
			
			try
			{
				Type classType = (Type)EntityToType[type];
				MethodInfo SQLfieldfunc = classType.GetMethod("getSQLField", new Type[0]);
				if (SQLfieldfunc != null)
					result = (Field[])SQLfieldfunc.Invoke(classType,null);				
			}
			catch
			{
			}
			return result;
		}

		/// <summary>
		/// Same reflection pattern, reading the columns that identify a matching row from
		/// getSQLMatchField.
		/// </summary>
		public static Field[] getTableColsMatch(Entity type)
		{
			//Update the list of class type only after call of getEntity().
			//For minor optimization (just do it once !)
			if (EntityToType == null)
				UpdateStaticList();

			Field[] result = null;
			
			try
			{
				Type classType = (Type)EntityToType[type];
				MethodInfo SQLmatchfieldfunc = classType.GetMethod("getSQLMatchField", new Type[0]);
				if (SQLmatchfieldfunc != null)
					result = (Field[])SQLmatchfieldfunc.Invoke(classType,null);				
			}
			catch
			{
			}
			return result;
		}

		/// <summary>
		/// Same reflection pattern for the sort order, through a method named OrderByFields; any
		/// exception from the invocation is swallowed and null is returned.
		/// </summary>
		public static Order[] getTableColsOrder(Entity type)
		{
			//Update the list of class type only after call of getEntity().
			//For minor optimization (just do it once !)
			if (EntityToType == null)
				UpdateStaticList();

			Order[] result = null;
			
			try
			{
				Type classType = (Type)EntityToType[type];
				MethodInfo SQLorderfunc = classType.GetMethod("OrderByFields", new Type[0]);
				if (SQLorderfunc != null)
					result = (Order[])SQLorderfunc.Invoke(classType,null);				
			}
			catch
			{
			}
			return result;
		}

        /// <summary>
        /// Base string reader for fields that a subclass does not hold as strings: it fetches the
        /// value through the accessor for the field's declared type and formats it. For an xint
        /// field holding 5 it returns "5".
        /// </summary>
        public virtual string getValue(Field field)
		{
			switch(getFieldType(field))
			{
				case DataType.xint:
					int nResult = this.getIntValue(field);
					// -1 is the unset marker for numbers, so an unset int or double comes back as
					// null, as does any xstring field that reaches the base.
					if (nResult != -1) return nResult.ToString();
					break;
				case DataType.xbool:
					// Bools are written as "1" and "0", not as the words "True" and "False".
					if (this.getBoolValue(field)) return "1";
					else return "0";
				case DataType.xdouble:
					double dResult = this.getDoubleValue(field);
					if (dResult != -1) return dResult.ToString();
					break;
			}
			
			return null;
		}

		/// <summary>
		/// Converts from the field's declared type; an xint field not served by the subclass falls
		/// through to the -1 unset marker.
		/// </summary>
		public virtual int getIntValue(Field field)
		{
			switch(getFieldType(field))
			{
				case DataType.xstring:
					// A string that is not a whole number, such as "abc", makes Convert throw; the
					// catch turns that into -1. A null string converts to 0.
					try { return System.Convert.ToInt32(this.getValue(field)); } catch {}
					break;
				case DataType.xbool:
					if (this.getBoolValue(field)) return 1;
					else return 0;
				case DataType.xdouble:
					// The cast truncates toward zero: 2.9 becomes 2 and -2.9 becomes -2.
					return (int)(this.getDoubleValue(field));
			}
			
			return -1;
		}

		/// <summary>
		/// Mirrors getIntValue; a field of the wrong type or one that fails to parse gives -1.0, so
		/// an unset int stays -1 after widening.
		/// </summary>
		public virtual double getDoubleValue(Field field)
		{
			switch(getFieldType(field))
			{
				case DataType.xint:
					// Calls the virtual getIntValue, so a subclass that stores the field as int
					// supplies the value here.
					return this.getIntValue(field);
				case DataType.xstring:
					try { return System.Convert.ToDouble(this.getValue(field)); } catch {}
					break;
				case DataType.xbool:
					if (this.getBoolValue(field)) return 1.0;
					else return 0.0;
			}
			
			return -1.0;
		}

		/// <summary>
		/// Ints and doubles are true when non-zero, so the -1 unset marker reads as true; strings
		/// go through Convert.ToBoolean, which accepts only "True" or "False" in any case, and
		/// anything else gives false.
		/// </summary>
		public virtual bool getBoolValue(Field field)
		{
			switch(getFieldType(field))
			{
				case DataType.xint:
					if (this.getIntValue(field) != 0) return true;
					else return false;
				case DataType.xstring:
					try { return System.Convert.ToBoolean(this.getValue(field)); } catch {}
					break;
				case DataType.xdouble:
					if (this.getDoubleValue(field) != 0) return true;
					else return false;
			}
			
			return false;
		}

		/// <summary>
		/// No base conversion exists for binary data; only a subclass that stores such a field can
		/// return it.
		/// </summary>
		public virtual byte[] getBinaryValue(Field field)
		{
			return null;
		}

		/// <summary>
		/// Parses the string into the field's declared type and forwards to the matching typed
		/// setValue, which the subclass overrides to store the value; returns false if the type is
		/// unknown or parsing throws.
		/// </summary>
		public virtual bool setValue(Field field, string data)
		{
			switch(getFieldType(field))
			{
				case DataType.xint:
					try
					{
						int i;
						if (data != null)
							i = System.Convert.ToInt32(data);
						else
							i = -1;
						return setValue(field, i);
					}
					catch { }
					break;
				case DataType.xbool:
					try
					{
						bool _b = false;
						if (data != null)
							try
							{
								// "true" in any case or an integer above zero gives true; "false",
								// "0", "-3" or text such as "yes" (whose Int32 conversion throws)
								// all give false.
								if (String.Compare(data,"true",true)==0 || System.Convert.ToInt32(data) > 0) _b = true;
							}
							catch {_b = false;}

						return setValue(field, _b);
					}
					catch { }
					break;
				case DataType.xdouble:
					try
					{
						double d;
						if (data != null)
							d = System.Convert.ToDouble(data);
						else
							d = -1.0;
						return setValue(field, d);
					}
					catch { }
					break;
			}
			
			return false;
		}

		/// <summary>
		/// Conversion goes one step, into the field's own type, and the base setter for that type
		/// has no branch for it, so a field the subclass does not store ends with false instead of
		/// cycling.
		/// </summary>
		public virtual bool setValue(Field field, int data)
		{
			switch(getFieldType(field))
			{
				// Formats the int and passes it on to the virtual string setter, where a subclass
				// can store it.
				case DataType.xstring:
					try
					{
						string s = data.ToString();
						return setValue(field, s);
					}
					catch { }
					break;
				case DataType.xbool:
					if (data == 0) return setValue(field, false);
					else return setValue(field, true);
				case DataType.xdouble:
					return setValue(field, (double)data);
			}
			
			return false;
		}

		/// <summary>
		/// Same single-step conversion as the int overload; 0.0 maps to false and any other value,
		/// -1.0 included, to true.
		/// </summary>
		public virtual bool setValue(Field field, double data)
		{
			switch(getFieldType(field))
			{
				case DataType.xstring:
					try
					{
						string s = data.ToString();
						return setValue(field, s);
					}
					catch { }
					break;
				case DataType.xbool:
					if (data == 0.0) return setValue(field, false);
					else return setValue(field, true);
				case DataType.xint:
					// Truncates toward zero before storing, so 3.7 is stored as 3.
					return setValue(field, (int)data);
			}
			return false;
		}

		/// <summary>
		/// Writes true as 1 or 1.0 and false as 0 or 0.0; string fields receive "True" or "False"
		/// from bool.ToString.
		/// </summary>
		public virtual bool setValue(Field field, bool data)
		{
			switch(getFieldType(field))
			{
				case DataType.xstring:
					try
					{
						string s = data.ToString();
						return setValue(field, s);
					}
					catch { }
					break;
				case DataType.xint:
					if (data) return setValue(field, 1);
					else return setValue(field, 0);
				case DataType.xdouble:
					if (data) return setValue(field, 1.0);
					else return setValue(field, 0.0);
			}
			
			return false;
		}

		/// <summary>
		/// Binary data is refused unless a subclass overrides this overload.
		/// </summary>
		public virtual bool setValue(Field field, byte[] data)
		{
			return false;
		}

		/// <summary>
		/// Subclasses return the columns that currently hold a value; the base reports none.
		/// </summary>
		public virtual Field[] getUsedCols()
		{
			return null;
		}

		/// <summary>
		/// Instance access to the column list of this record's Entity through the reflection
		/// lookup.
		/// </summary>
		public Field[] getSQLField()
		{
			return getTableCols(type);
		}

		public Field[] getSQLKey()
		{
			return getTableKey(type);
		}

		public Field[] getSQLMatchField()
		{
			return getTableColsMatch(type);
		}

		public virtual Order[] OrderByFields()
		{
			return getTableColsOrder(type);
		}
		#endregion

		#region Loading data
		/// <summary>
		/// Stores the connection for later calls before loading.
		/// </summary>
		public bool LoadEntity(AscentConnection database)
		{
			_Database = database;
			return LoadEntity();
		}

		public bool LoadEntity()
		{
			// Asks the connection to load only while loaded is false; without a connection the
			// call returns false, and an already loaded record returns true without a query.
			if (!loaded) 
                if (_Database != null)
                    return _Database.Load(this);
                else
                    return false;
			else
				return true;

		}
		#endregion

		#region Saving data
		public bool SaveEntity(AscentConnection database)
		{
			_Database = database;
			return SaveEntity();
		}

		/// <summary>
		/// Writes only when changed is set; an unchanged record returns true without touching the
		/// database.
		/// </summary>
		public bool SaveEntity()
		{
			// A changed record with no connection cannot be saved, and false is returned.
			if (changed)
                if (_Database != null)
				    return _Database.Save(this);
                else
                    return false;
			else
				return true;
		}
		#endregion

		#region Deleting data
		public bool deleteEntity(AscentConnection database)
		{
			_Database = database;
			return deleteEntity();
		}

		/// <summary>
		/// Deletes through the connection only if the record was loaded or changed; a freshly
		/// built, untouched record reports success with no database call.
		/// </summary>
		public bool deleteEntity()
		{
			if (changed || loaded)
                if (_Database != null)
				    return _Database.Delete(this);
                else
                    return false;
			else
				return true;

		}
		#endregion
        /// <summary>
        /// Copies every column listed for this record's Entity from another entity, reading each
        /// through the typed getter that matches the column's declared type.
        /// </summary>
        public void Copy(AscentDALEntry entity)
        {
            DataType type;
            Field[] fields;

            // The column list comes from this record's Entity, so the source is assumed to carry
            // the same columns; a null list would throw on Length.
            fields = this.getSQLField();
            for (int Field_Index = 0, Field_Count = fields.Length; Field_Index < Field_Count; ++Field_Index)
            {
                type = getFieldType(fields[Field_Index]);
                switch (type)
                {
                    case DataType.xstring:
                        setValue(fields[Field_Index], entity.getValue(fields[Field_Index]));
                        break;
                    case DataType.xint:
                        setValue(fields[Field_Index], entity.getIntValue(fields[Field_Index]));
                        break;
                    case DataType.xbool:
                        setValue(fields[Field_Index], entity.getBoolValue(fields[Field_Index]));
                        break;
                    case DataType.xdouble:
                        setValue(fields[Field_Index], entity.getDoubleValue(fields[Field_Index]));
                        break;
                    case DataType.xbinary:
                        setValue(fields[Field_Index], entity.getBinaryValue(fields[Field_Index]));
                        break;
                    default:
                        break;
                }
            }
            // Runs after the loop because each setter sets changed; copying the status last
            // replaces those flags with the source's state.
            this.status = entity.status;
        }
	}

	/// <summary>
	/// Schedule Entity 
	/// </summary>
    [EntityType(Entity.ScheduleEntity)]
	class AscentDALScheduleEntry : AscentDALEntry
	{
		/// <summary>
		/// -1 marks an unset number and null an unset string; getUsedCols and the base getValue
		/// rely on these markers.
		/// </summary>
		private			int _SiteID = -1;
        private         int _LocID = -1;
        private         int _OrdSeq = -1;
        private         SEType _SEType = SEType.NONE;
        private         bool _SEActive = true;
        private string _Description = null;
        private string _OPCID = null;
        private         int _SensorSiteID = -1;
        private         int _SensorLocID = -1;
        private         int _SensorID = -1;
        private         int _NumDataEUSite = -1;
        private         int _NumDataEUID = -1;
        private         int _NumDataEUType = -1;
        private         int _MasterSlaveType = -1;
		private			bool _IsProcessVariable = false;

		/// <summary>
		/// Static and returned as is by OrderByFields, so every instance hands out the same array.
		/// </summary>
		private static Order[] myorder = {new Order(Field.SiteID,true),new Order(Field.LocID,true),new Order(Field.OrdSeq,true)};
        /// <summary>
        /// Public parameterless constructor required by getEntity, which creates instances through
        /// Activator.
        /// </summary>
        public AscentDALScheduleEntry()
		: base(Entity.ScheduleEntity)
		{
		}
        public AscentDALScheduleEntry(AscentConnection database)
		: base(Entity.ScheduleEntity, database)
		{
		}
        public override string ToString()
		{
			return "AscentDALScheduleEntry: "+ _Description + "  (OPCID=" + _OPCID + ")";
		}
		
		#region getting and Settign data in the entity
		/// <summary>
		/// Serves the two string columns directly and leaves every other field to the base, which
		/// converts from the field's declared type.
		/// </summary>
		public override string getValue(Field field)
		{
			switch (field)
			{
				case Field.Description :
					return _Description;
				case Field.OPCID : 
					return _OPCID;
				default :
					return base.getValue(field);
			}
		}

		/// <summary>
		/// Reads the int columns directly, casting the SEType enum to its numeric value; unlisted
		/// fields go to the base conversion.
		/// </summary>
		public override int getIntValue(Field field)
		{
			switch (field)
			{
				        case Field.SiteID:
                            return _SiteID;
                        case Field.LocID:
                            return _LocID;
                        case Field.OrdSeq:
                            return _OrdSeq;
                        case Field.SEType:
                            return (int)_SEType;
                        case Field.SensorSiteID: 
                            return _SensorSiteID;
                        case Field.SensorLocID:
                            return _SensorLocID;
                        case Field.SensorID: 
                            return _SensorID;
                        case Field.NumDataEUSite: 
                            return _NumDataEUSite;
                        case Field.NumDataEUID: 
                            return  _NumDataEUID;
                        case Field.NumDataEUType: 
                            return  _NumDataEUType;
				case Field.MasterSlaveType : 
					return MasterSlaveType;
				default :
					return base.getIntValue(field);
			}
		}

		/// <summary>
		/// SEActive and IsProcessVariable are stored as bools; other fields are converted by the
		/// base.
		/// </summary>
		public override bool getBoolValue(Field field)
		{
			switch (field)
			{
				case Field.SEActive:	
                    return _SEActive;
				case Field.IsProcessVariable : 
					return _IsProcessVariable;
				default :
					return base.getBoolValue(field);
			}
		}
		
		/// <summary>
		/// Stores through the properties, so the change flag is set only when the value actually
		/// differs.
		/// </summary>
		public override bool setValue(Field field, string data)
		{
			switch (field)
			{
				case Field.Description :
					Description = data; return true;
				case Field.OPCID : 
					OPCID = data; return true;
				default :
					return base.setValue(field, data);
			}
		}

		/// <summary>
		/// Int columns are stored through their properties; other fields go to the base, which
		/// converts the int to the field's declared type.
		/// </summary>
		public override bool setValue(Field field, int data)
		{
			switch (field)
			{
				case Field.SiteID:	
                    SiteID = data;	return true;
                case Field.LocID:
					LocID = data; return true;
				case Field.OrdSeq: 
					OrdSeq = data; return true;
                case Field.SEType:
                    // Any int is cast to SEType without a range check.
                    SEType = (SEType)data; return true;
                case Field.SensorSiteID : 	
                    SensorSiteID = data;	return true;
                case Field.SensorLocID: 
					SensorLocID = data; return true;
                case Field.SensorID: 
                    SensorID = data; return true;
                case Field.NumDataEUSite : 
                    NumDataEUSite = data; return true;
                case Field.NumDataEUID :
                    NumDataEUID = data; return true;
                case Field.NumDataEUType:
                    NumDataEUType = data; return true;
                case Field.MasterSlaveType : 
					MasterSlaveType = data; return true;
				default :
					return base.setValue(field, data);
			}
		}
		
		public override bool setValue(Field field, bool data)
		{
			switch (field)
			{
                case Field.SEActive: 
                    SEActive = data; return true;
				case Field.IsProcessVariable : 
					IsProcessVariable = data; return true;
				default :
					return base.setValue(field, data);
			}
		}
		#endregion
		#region used Columns
		/// <summary>
		/// Two passes with identical tests: the first counts the columns holding a value, the
		/// second fills an array of exactly that size. With SiteID 1, LocID 2 and Description "x"
		/// set, the count is 5 and the result is SiteID, LocID, Description, SEActive,
		/// IsProcessVariable.
		/// </summary>
		public override Field[] getUsedCols()
		{
			Field[] result = null;
			int cnt = 0;
			if (this._SiteID!=-1)
				cnt++;
			if (this._LocID!=-1)
				cnt++;
			if (this._OrdSeq!=-1)
				cnt++;
            if (this._SEType!=SEType.NONE)
                cnt++;
            if (this._SensorSiteID!=-1)
                cnt++;
            if (this._SensorLocID!=-1)
                cnt++;
            if (this._SensorID!=-1)
                cnt++;
            if (this._NumDataEUSite!=-1)
                cnt++;
            if (this._NumDataEUID!=-1)
                cnt++;
            if (this._NumDataEUType!=-1)
                cnt++;
            // SEActive and IsProcessVariable have no unset marker, so they are counted and listed
            // only together with Description; that is why this test adds 3.
            if (this._Description!=null)
                cnt+=3;
			if (this._OPCID!=null)
				cnt++;
			if (this._MasterSlaveType!=-1)
				cnt++;
			// Nothing set gives null rather than an empty array.
			if (cnt>0)
			{
				result = new Field[cnt];
				cnt=0;
				if (this._SiteID!=-1)
					result[cnt++]=Field.SiteID;
				if (this._LocID!=-1)
					result[cnt++]=Field.LocID;
				if (this._OrdSeq!=-1)
					result[cnt++]=Field.OrdSeq;
                if (this._SEType!=SEType.NONE)
                    result[cnt++]=Field.SEType;
                if (this._SensorSiteID!=-1)
                    result[cnt++]=Field.SensorSiteID;
                if (this._SensorLocID!=-1)
                    result[cnt++]=Field.SensorLocID;
                if (this._SensorID!=-1)
                    result[cnt++]=Field.SensorID;
                if (this._NumDataEUSite!=-1)
                    result[cnt++]=Field.NumDataEUSite;
                if (this._NumDataEUID!=-1)
                    result[cnt++]=Field.NumDataEUID;
                if (this._NumDataEUType!=-1)
                    result[cnt++]=Field.NumDataEUType;
                if (this._Description!=null)
                {
                    result[cnt++]=Field.Description;
                    result[cnt++]=Field.SEActive;
                    result[cnt++]=Field.IsProcessVariable;
                }
                if (this._OPCID!=null)
                    result[cnt++]=Field.OPCID;
				if (this._MasterSlaveType!=-1)
					result[cnt++]=Field.MasterSlaveType;
			}
			return result;
		}
		#endregion		
		
		#region creating SQL string 
		/// <summary>
		/// Static and parameterless, which is the signature getTableKey finds by reflection.
		/// </summary>
		public static Field[] getSQLKey()
		{
            return new Field[]{Field.SiteID,Field.LocID,Field.OrdSeq};
		}

		/// <summary>
		/// Full column list that Copy iterates and getTableCols returns.
		/// </summary>
		public static Field[] getSQLField()
		{
            return new Field[]{Field.SiteID,Field.LocID,Field.OrdSeq,Field.SEType,Field.SEActive,Field.SensorSiteID,Field.SensorLocID,Field.SensorID,
                                                  Field.NumDataEUSite,Field.NumDataEUID,Field.NumDataEUType,Field.Description,Field.OPCID,Field.MasterSlaveType,Field.IsProcessVariable};
		}

		public static Field[] getSQLMatchField()
		{
            return new Field[]{Field.SiteID,Field.LocID,Field.OrdSeq};
		}
		#endregion

		/// <summary>
		/// Overrides the base, so calls on an instance return the fixed order without going through
		/// reflection.
		/// </summary>
		public override Order[] OrderByFields()
		{
			return myorder;
		}

        #region Properties
		/// <summary>
		/// Unlike the other setters, a new site id also clears loaded, so status turns to New and
		/// LoadEntity queries the database again.
		/// </summary>
		public int SiteID
		{
			get{return _SiteID;}
			set
			{
				// Assigning the current value leaves the flags untouched.
				if (_SiteID!=value)
				{
					_SiteID = value;
					changed = true;
					loaded = false;
				}
			}			
		}

        /// <summary>
        /// Marks the record changed only on a real change, so status moves from Unchanged to
        /// Changed.
        /// </summary>
        public int LocID
		{
			get{return _LocID;}
			set
			{
				if (_LocID!=value)
				{
					_LocID = value;
					changed = true;
				}
			}			
		}

		public int OrdSeq
		{
			get{return _OrdSeq;}
			set
			{
				if (_OrdSeq!=value)
				{
					_OrdSeq = value;
					changed = true;
				}
			}			
		}

        public SEType SEType
        {
            get{return _SEType;}
            set
            {
                if (_SEType!=value)
                {
                    _SEType = value;
                    changed = true;
                }
            }
        }

        public bool SEActive
        {
            get{return _SEActive;}
            set
            {
                if (_SEActive!=value)
                {
                    _SEActive = value;
                    changed = true;
                }
            }
        }

        public int SensorSiteID
        {
            get{return _SensorSiteID;}
            set
            {
                if (_SensorSiteID!=value)
                {
                    _SensorSiteID = value;
                    changed = true;
                }
            }
        }

        public int SensorLocID
        {
            get{return _SensorLocID;}
            set
            {
                if (_SensorLocID!=value)
                {
                    _SensorLocID = value;
                    changed = true;
                }
            }
        }

        public int SensorID
        {
            get{return _SensorID;}
            set
            {
                if (_SensorID!=value)
                {
                    _SensorID = value;
                    changed = true;
                }
            }
        }

        public int NumDataEUSite
        {
            get{return _NumDataEUSite;}
            set
            {
                if (_NumDataEUSite!=value)
                {
                    _NumDataEUSite = value;
                    changed = true;
                }
            }
        }

        public int NumDataEUID
        {
            get{return _NumDataEUID;}
            set
            {
                if (_NumDataEUID!=value)
                {
                    _NumDataEUID = value;
                    changed = true;
                }
            }
        }

        public int NumDataEUType
        {
            get{return _NumDataEUType;}
            set
            {
                if (_NumDataEUType!=value)
                {
                    _NumDataEUType = value;
                    changed = true;
                }
            }
        }

        /// <summary>
        /// String inequality compares contents, so setting an equal string does not mark the record
        /// changed.
        /// </summary>
        public string Description
        {
            get{return _Description;}
            set
            {
                if (_Description!=value)
                {
                    _Description = value;
                    changed = true;
                }
            }
        }

        public string OPCID
        {
            get{return _OPCID;}
            set
            {
                if (_OPCID!=value)
                {
                    _OPCID = value;
                    changed = true;
                }
            }
        }

		/// <summary>
		/// The getter returns the raw int, so getIntValue for MasterSlaveType gives -1 while it is
		/// unset.
		/// </summary>
		public int MasterSlaveType
		{
			get{return _MasterSlaveType;}
			set
			{
				if (_MasterSlaveType!=value)
				{
					_MasterSlaveType = value;
					changed = true;
				}
			}
		}

		/// <summary>
		/// Defaults to false with no unset marker, so getUsedCols lists it only when Description is
		/// set.
		/// </summary>
		public bool IsProcessVariable
		{
			get{return _IsProcessVariable;}
			set
			{
				if (_IsProcessVariable!=value)
				{
					_IsProcessVariable = value;
					changed = true;
				}
			}
		}
#endregion

    }
}
