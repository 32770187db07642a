using Telveria.Common;

namespace Telveria.OPCClient.AscentDAL
{
	/// <summary> AscentDALEngUnitType provides support for accessing standard engineering units fromthe Ascent database. 
	/// </summary>
	[EntityType(Entity.EngUnitType)]
	public class AscentDALEngUnitType : AscentDALEntry
	{
		// Constructors

		/// <summary> Default no-arg constructor</summary>
		public AscentDALEngUnitType() : base(Entity.EngUnitType)
		{
		}


		/// <summary> Default constructor that initializes reference to the DB</summary>
		public AscentDALEngUnitType(AscentConnection database) : base(Entity.EngUnitType, database)
		{
		}


		/// <summary> ToString prints out key identifiers</summary>
		public override string ToString()
		{
			return "AscentDALEngUnitType: " + _Name + "  (Abbrev=" + _Abbrev + ")";
		}

		public override string getValue(Field field)
		{
			switch (field)
			{
				case Field.Name: 
					return _Name;

				case Field.Abbrev: 
					return _Abbrev;

				case Field.FormatStr: 
					return _FormatStr;

				default: 
					return base.getValue(field);

			}
		}

		public override int getIntValue(Field field)
		{
			switch (field)
			{
				case Field.EUDBSite: 
					return _EUDBSite;

				case Field.EUDBID: 
					return _EUDBID;

				case Field.EUTypeCode: 
					return _EUTypeCode;

				case Field.RUTypeCode: 
					return _RUTypeCode;

				default: 
					return base.getIntValue(field);

			}
		}

		public override double getDoubleValue(Field field)
		{
			switch (field)
			{
				case Field.MultFactToRef: 
					return _MultFactToRef;

				case Field.ReferOffToRef: 
					return _ReferOffToRef;

				default: 
					return base.getIntValue(field);

			}
		}



		/// <summary> Generic method to set string based field values</summary>
		public override bool setValue(Field field, string data)
		{
			switch (field)
			{
				case Field.Name: 
					this.Name = data;
					return true;

				case Field.Abbrev: 
					this.Abbrev = data;
					return true;

				case Field.FormatStr: 
					this.FormatStr = data;
					return true;

				default: 
					return base.setValue(field, data);

			}
		}

		/// <summary> Generic method to set int based field values</summary>
		public override bool setValue(Field field, int data)
		{
			switch (field)
			{
				case Field.EUDBSite: 
					this.EUDBSite = data;
					return true;

				case Field.EUDBID: 
					this.EUDBID = data;
					return true;

				case Field.EUTypeCode: 
					this.EUTypeCode = data;
					return true;

				case Field.RUTypeCode: 
					this.RUTypeCode = data;
					return true;

				default: 
					return base.setValue(field, data);

			}
		}

		/// <summary> Generic method to set double based field values</summary>
		public override bool setValue(Field field, double data)
		{
			switch (field)
			{
				case Field.MultFactToRef: 
					this.MultFactToRef = data;
					return true;

				case Field.ReferOffToRef: 
					this.ReferOffToRef = data;
					return true;

				default: 
					return base.setValue(field, data);

			}
		}


		/// <summary> Test which fields are non-blank (or non-negative).
		/// This implementation checks all public fields
		/// </summary>
		public override Field[] getUsedCols()
		{
			Field[] usedcols = null;

			int fieldcnt = 0;





			// The remaining fields return the number of used fields
			if (_EUDBSite != -1) fieldcnt ++;

			if (_EUDBID != -1) fieldcnt ++;

			if (_EUTypeCode != -1) fieldcnt ++;

			if (_RUTypeCode != -1) fieldcnt ++;



			if (_Name != null) fieldcnt ++;

			if (_Abbrev != null) fieldcnt ++;


			if (_MultFactToRef != -1) fieldcnt ++;

			if (_ReferOffToRef != -1) fieldcnt ++;

			if (_FormatStr != null) fieldcnt ++;




			if (fieldcnt > 0)
			{
				usedcols = new Field[fieldcnt];
				int i=0;




				// The remaining fields return the number of used fields
				if (_EUDBSite != - 1) usedcols[i++] = Field.EUDBSite;

				if (_EUDBID != - 1) usedcols[i++] = Field.EUDBID;

				if (_EUTypeCode != - 1) usedcols[i++] = Field.EUTypeCode;

				if (_RUTypeCode != - 1) usedcols[i++] = Field.RUTypeCode;



				if (_Name != null) usedcols[i++] = Field.Name;

				if (_Abbrev != null) usedcols[i++] = Field.Abbrev;


				if (_MultFactToRef != -1) usedcols[i++] = Field.MultFactToRef;

				if (_ReferOffToRef != -1) usedcols[i++] = Field.ReferOffToRef;

				if (_FormatStr != null) usedcols[i++] = Field.FormatStr;

			}

			return usedcols;

		}


		/// <summary> ALL ENTITY OBJECTS MUST OVERRIDE THE FOLLOWING SQL STATIC STRING BUILDER METHODS</summary>


		/// <summary> Get Primary Key Fields for SQL Generation - These will be stored in the order specified.
		/// NOTE: These are in the returned in the correct order for primary key access
		/// </summary>
		public static Field[] getSQLKey()
		{
			return new Field[] {Field.EUDBSite, Field.EUDBID, Field.EUTypeCode};
		}



		/// <summary> Get table fields in order for SQL inserts</summary>
		public static Field[] getSQLField()
		{
			return new Field[] {Field.EUDBSite, Field.EUDBID, Field.EUTypeCode, Field.RUTypeCode, Field.Name, Field.Abbrev, Field.MultFactToRef, Field.ReferOffToRef, Field.FormatStr};
		}


		/// <summary> Match table fields to use for SQL matching (WHERE clause) </summary>
		public static Field[] getSQLMatchField()
		{
			return new Field[] {Field.EUDBSite, Field.EUDBID, Field.EUTypeCode};
		}


		/// <summary> Describes the order in fields that are "sortable" - 
		/// This implementation lists all indexed fields (even non-sortable) 
		/// </summary>
		public  override  Order[] OrderByFields()
		{
			return myorder;
		}

		private static Order[] myorder = new Order[]{new Order(Field.RUTypeCode, true), new Order(Field.EUTypeCode, true), new Order(Field.EUTypeCode, true)};







		// Get & Set Methods

		/// <summary> Property EUDBSite: (int database field)</summary>
		public int EUDBSite
		{
			get
			{
				return _EUDBSite;
			}
			
			set
			{
				if (_EUDBSite != value)
				{
					_EUDBSite = value;
					changed = true;
					this.loaded = false;
				}
			}
			
		}

		/// <summary> Property EUDBID: (int database field)</summary>
		public int EUDBID
		{
			get
			{
				return _EUDBID;
			}
			
			set
			{
				if (_EUDBID != value)
				{
					_EUDBID = value;
					changed = true;
				}
			}
			
		}

		/// <summary> Property EUTypeCode: (int database field)</summary>
		public int EUTypeCode
		{
			get
			{
				return _EUTypeCode;
			}
			
			set
			{
				if (_EUTypeCode != value)
				{
					_EUTypeCode = value;
					changed = true;
				}
			}
			
		}

		/// <summary> Property RUTypeCode: (int database field)</summary>
		public int RUTypeCode
		{
			get
			{
				return _RUTypeCode;
			}
			
			set
			{
				if (_RUTypeCode != value)
				{
					_RUTypeCode = value;
					changed = true;
				}
			}
			
		}

		/// <summary> Property Name: (string database field)</summary>
		public string Name
		{
			get
			{
				return _Name;
			}
			
			set
			{
				if (_Name != value)
				{
					_Name = value;
					changed = true;
				}
			}
			
		}

		/// <summary> Property Abbrev: (string database field)</summary>
		public string Abbrev
		{
			get
			{
				return _Abbrev;
			}
			
			set
			{
				if (_Abbrev != value)
				{
					_Abbrev = value;
					changed = true;
				}
			}
			
		}

		/// <summary> Property MultFactToRef: (double database field)</summary>
		public double MultFactToRef
		{
			get
			{
				return _MultFactToRef;
			}
			
			set
			{
				if (_MultFactToRef != value)
				{
					_MultFactToRef = value;
					changed = true;
				}
			}
			
		}

		/// <summary> Property ReferOffToRef: (double database field)</summary>
		public double ReferOffToRef
		{
			get
			{
				return _ReferOffToRef;
			}
			
			set
			{
				if (_ReferOffToRef != value)
				{
					_ReferOffToRef = value;
					changed = true;
				}
			}
			
		}

		/// <summary> Property FormatStr: (string database field)</summary>
		public string FormatStr
		{
			get
			{
				return _FormatStr;
			}
			
			set
			{
				if (_FormatStr != value)
				{
					_FormatStr = value;
					changed = true;
				}
			}
			
		}

		/// <summary> Property Description: Abbrev or Name (string)</summary>
		public string Description
		{
			get
			{
				if (_Abbrev != null && _Abbrev.Length > 0)
					return _Abbrev;
				else
					return _Name;
			}
			
		}



		// Data Members

		private string _Name = null;
		private string _Abbrev = null;

		private string _FormatStr = null;

		private int _EUDBSite = -1;
		private int _EUDBID = -1;
		private int _EUTypeCode = -1;
		private int _RUTypeCode = -1;


		private double _MultFactToRef = -1;
		private double _ReferOffToRef = -1;




	}

}
