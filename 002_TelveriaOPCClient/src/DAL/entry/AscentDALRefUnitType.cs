/*
 * Entity class for the REF_UNIT_TYPE table, registered through EntityTypeAttribute so
 * AscentDALEntry can create it and find its static column lists by reflection. It stores a type
 * code and a description, with -1 and null marking unset. Overrides handle only these two fields
 * and pass others to the base conversions. Changing the code, which is also the key and match
 * column, clears loaded, so status becomes New.
 */
namespace Telveria.OPCClient.AscentDAL{
	/// <summary>
    /// ReferenceUnitType
	/// </summary>
    [EntityType(Entity.RefUnitType)]
    public class AscentDALRefUnitType : AscentDALEntry
    {
        private int _RUTypeCode = -1;
        private string _PhysicsDescr = null;
        /// <summary>
        /// One ascending sort on the key column.
        /// </summary>
        private static Order[] myorder = { new Order(Field.RUTypeCode, true) };

        public AscentDALRefUnitType()
        : base(Entity.RefUnitType)
        {
        }
        public AscentDALRefUnitType(AscentConnection database)
        : base(Entity.RefUnitType, database)
        {
        }
        public override string ToString()
        {
            return "AscentDALRefUnitType: " + _PhysicsDescr;
        }
        #region getting and Settign data in the entity
        public override string getValue(Field field)
        {
            switch (field)
            {
                case Field.PhysicsDescr:
                    return _PhysicsDescr;
            }
            // Reached for every field but PhysicsDescr, so the base converts via the typed
            // getters.
            return base.getValue(field);
        }

        public override int getIntValue(Field field)
        {
            switch (field)
            {
                case Field.RUTypeCode:
                    return _RUTypeCode;
            }
            return base.getIntValue(field);
        }

        public override bool setValue(Field field, string data)
        {
            switch (field)
            {
                case Field.PhysicsDescr:
                    PhysicsDescr = data; return true;
            }
            return base.setValue(field, data);
        }

        public override bool setValue(Field field, int data)
        {
            switch (field)
            {
                case Field.RUTypeCode:
                    RUTypeCode = data; return true;
            }
            return base.setValue(field, data);
        }
        #endregion
        #region used Columns
        /// <summary>
        /// Counts the set fields, then fills an array of that size in the same order; with neither
        /// field set it returns null rather than an empty array.
        /// </summary>
        public override Field[] getUsedCols()
        {
            Field[] result = null;
            int cnt = 0;
            if (this._RUTypeCode != -1)
                cnt++;
            if (this._PhysicsDescr != null)
                cnt++;
            if (cnt > 0)
            {
                result = new Field[cnt];
                cnt = 0;
                if (this._RUTypeCode != -1)
                    result[cnt++] = Field.RUTypeCode;
                if (this._PhysicsDescr != null)
                    result[cnt++] = Field.PhysicsDescr;
            }
            return result;
        }
        #endregion		

        #region creating SQL string 
        /// <summary>
        /// Static so AscentDALEntry.getTableKey can invoke it by reflection.
        /// </summary>
        public static Field[] getSQLKey()
        {
            return new Field[] { Field.RUTypeCode };
        }

        public static Field[] getSQLField()
        {
            return new Field[] { Field.RUTypeCode, Field.PhysicsDescr };
        }

        public static Field[] getSQLMatchField()
        {
            return new Field[] { Field.RUTypeCode };
        }
        #endregion

        public override Order[] OrderByFields()
        {
            return myorder;
        }

        #region Properties
        /// <summary>
        /// A new code also clears loaded, making status New; assigning the same value changes no
        /// flag.
        /// </summary>
        public int RUTypeCode
        {
            get { return _RUTypeCode; }
            set
            {
                if (_RUTypeCode != value)
                {
                    _RUTypeCode = value;
                    changed = true;
                    loaded = false;
                }
            }
        }

        public string PhysicsDescr
        {
            get { return _PhysicsDescr; }
            set
            {
                if (_PhysicsDescr != value)
                {
                    _PhysicsDescr = value;
                    changed = true;
                }
            }
        }
        #endregion
    }
}
