/*
 * Groups engineering unit rows under their reference unit by merging the two tables on RUTypeCode,
 * then sorts the groups by physics description. AscentUnits loads both tables through an
 * AscentConnection in its constructor and stores the result in a static list, so each new instance
 * replaces the list that every instance reads. AscentUnit holds one group and also serves as the
 * comparer for that sort.
 */
using System;
using System.Collections.Generic;
using FirebirdSql.Data.FirebirdClient;

using Microsoft.Win32;
using System.ComponentModel;


namespace Telveria.OPCClient.AscentDAL
{
    public class AscentUnit : System.Collections.Generic.IComparer<AscentUnit>
    {
        public AscentDALRefUnitType RefUnit;
        public List<AscentDALEngUnitType> EngUnitList;

        /// <summary>
        /// Constructor.
        /// </summary>
        public AscentUnit()
        {
            this.EngUnitList = new List<AscentDALEngUnitType>();
        }

        /// <summary>
        /// Represent this as a string.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // RefUnit is a public field and stays null on a bare instance, such as the one created
            // only to act as the comparer.
            if (this.RefUnit == null)
            {
                return "AscentUnit: <null>";
            }
            return "AscentUnit: " + this.RefUnit.PhysicsDescr + " (" + this.EngUnitList.Count + ")";
        }
        /// <summary>
        /// Get a description of this item.
        /// </summary>
        public string Description
        {
            get
            {
                if (this.RefUnit == null)
                {
                    return "<null>";
                }
                return this.RefUnit.PhysicsDescr + " (" + this.EngUnitList.Count + ")";
            }
        }

        /// <summary>
        /// compar two entires.
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public int Compare(AscentUnit x, AscentUnit y)
        {
            // Orders by PhysicsDescr, ignoring case; both units need a RefUnit, or this throws.
            return string.Compare(x.RefUnit.PhysicsDescr, y.RefUnit.PhysicsDescr, true);
        }

    }

    class AscentUnits
    {
        private static List<AscentUnit> _UnitList;

        /// <summary>
        /// Constructor - blocks the creation of this item (use database constructor).
        /// </summary>
        private AscentUnits()
        {
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="database"></param>
        public AscentUnits(AscentConnection database)
        {
            List<AscentDALEntry> refList = database.GetTable(Entity.RefUnitType);
            AscentDALEngUnitType engUnit = new AscentDALEngUnitType();
            List<AscentDALEntry> engList = database.GetTable(Entity.EngUnitType);

            _UnitList = new List<AscentUnit>();
            List<AscentDALEngUnitType> tempEngList = new List<AscentDALEngUnitType>();
            AscentUnit tempUnit = null;

            int listIndex = 0;
            int listSize = refList.Count;
            int engIndex = 0;
            int engSize = engList.Count;
            int refUnitValue = -1;

            // Walks both lists with one index each, and pairs them correctly only when both are in
            // ascending RUTypeCode order. An equal code attaches the engineering unit, a smaller
            // engineering code sets it aside unattached, and a larger one closes the current
            // group. Example: reference codes 1, 2 and engineering codes 1, 1, 3 give unit 1 with
            // two entries, unit 2 with none, and code 3 left out.
            while (listIndex < listSize && engIndex < engSize)
            {
                if (tempUnit == null)
                {
                    tempUnit = new AscentUnit();
                    tempUnit.RefUnit = (AscentDALRefUnitType)refList[listIndex];
                    refUnitValue = tempUnit.RefUnit.RUTypeCode;
                }

                engUnit = (AscentDALEngUnitType)engList[engIndex];
                int compare = (int)(refUnitValue - engUnit.RUTypeCode);
                if (compare == 0)
                {
                    tempUnit.EngUnitList.Add(engUnit);
                    engIndex++;
                }
                else if (compare > 0)
                {
                    tempEngList.Add(engUnit);
                    engIndex++;
                }
                else
                {
                    _UnitList.Add(tempUnit);
                    tempUnit = null;
                    listIndex++;
                }
            }

            // Stores the group still open when the engineering list ran out, then adds each
            // remaining reference unit with an empty list.
            if (tempUnit != null)
            {
                _UnitList.Add(tempUnit);
                listIndex++;
            }
            while (listIndex < listSize)
            {
                tempUnit = new AscentUnit();
                tempUnit.RefUnit = (AscentDALRefUnitType)refList[listIndex];
                _UnitList.Add(tempUnit);
                listIndex++;
            }

            // The final order is by description, not by code.
            _UnitList.Sort(new AscentUnit());
        }

        /// <summary>
        /// Get the entires list as an array.
        /// </summary>
        public AscentUnit[] GetUnitList
        {
            get
            {
                // Returns a new array on each call, so callers cannot change the list's order or
                // membership, although the units themselves are shared.
                return _UnitList.ToArray();
            }
        }
    }
}
