/*
 * Orders Entity Framework entity objects for sorting and decides whether two entities match by
 * MASTER_ID, by name, or not at all. Sorting enters through Compare(T, T), which hands off to
 * Compare(EntityObject, EntityObject); that method tests the runtime type and casts both arguments
 * to one typed overload. Each typed overload reads the shared _SortMethod mode to pick its key: a
 * MASTER_ID with one leading 'S' removed, a NAME or DESCRIPTION, a display name fetched through
 * the AscentDALIF given at construction, a long chain of PARAMSET fields, serial numbers and
 * indexes, or a GMT_EVENT string. CheckMatchType reuses the same comparisons: it switches the mode
 * to GUID and then NAME, and restores the caller's mode when it returns.
 */
using System;
using System.Collections.Generic;
using System.Data.Objects.DataClasses;

namespace Telveria.Ascent.DAL
{
    /// <summary>
    /// Sorts EntityObjects based on their names
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class AscentDALSort<T> : IComparer<T> where T : EntityObject
    {
        // Beginning of sort object, less than anything else
        int BeginOfList = -1;
        // End of sort object, bigger than anything else
        int EndOfList = 1;

        /// <summary>
        /// Key selector read by every typed overload on every call. It is set by the constructor
        /// and the SortMethod property, and switched for a while inside CheckMatchType. The
        /// COLLECTION_INTERVAL, COLLECTION_SCHEDULE, MLOC_SPA_ALRM_RG, VB, *_IN_VB, ONLINE_* and
        /// data-record overloads use the same key in every mode.
        /// </summary>
        SortType _SortMethod;
        /// <summary>
        /// Used only in NAME or default mode, and only by the REB_ON_POINT, NUM_DATA_ALARM,
        /// MLOC_ALARM_ENV and SCHEDULE_ENTRY overloads, which take their display strings from it;
        /// no other overload touches it.
        /// </summary>
        AscentDALIF _DALIF;
        /// <summary>
        /// Read only by the SCHEDULE_ENTRY overload, where it chooses between NameFromScheduleEntry
        /// and NameFromScheduleEntryIgnoreTach as the source of the compared strings.
        /// </summary>
        bool _IgnoreTach = false;

        /// <summary>
        /// Hide the default constructor
        /// </summary>
        AscentDALSort()
        {
        }

        /// <summary>
        /// Constructor takes parameter for the sort method(GUID, NAME, or STANDARD)
        /// </summary>
        /// <param name="sortMethod">the method, GUID, NAME, or STANDARD</param>
        public AscentDALSort(SortType sortMethod, AscentDALIF dalIF, bool ignoreTach)
        {
            // No argument is checked here. A null dalIF shows up only later, as a
            // NullReferenceException, and only when one of the four name lookups through it runs
            // in NAME or default mode.
            _DALIF = dalIF;
            // Stored as given. A value other than GUID, NAME or Standard goes to each overload's
            // default branch, which for most entity types is the same as NAME and for PARAMSET is
            // the Standard field chain.
            _SortMethod = sortMethod;
            _IgnoreTach = ignoreTach;
        }

        /// <summary>
        /// The method of sorting, GUID, NAME, or STANDARD
        /// </summary>
        public SortType SortMethod
        { 
            get
            {
                return _SortMethod;
            }
            // Takes effect on the next comparison. If it is changed while a sort is running on
            // this instance, that sort compares some pairs by one key and other pairs by another.
            set
            {
                _SortMethod = value;
            }
        }

        /// <summary>
        /// Null-tolerant string comparison used by the PARAMSET Standard chain. Other overloads
        /// call String.Compare directly instead.
        /// </summary>
        private int Compare(string x, string y)
        {
            // With both strings present the comparison ignores case, so "Abc" against "aBC" gives
            // 0 and the chain moves on to its next field.
            if (null != x && null != y)
            {
                return String.Compare(x, y, true);
            }

            // Exactly one string is null at this point. The present value sorts after the missing
            // one, so nulls come first: ("a", null) gives 1 and (null, "a") gives -1.
            if (null != x)
            {
                return EndOfList;
            }

            if (null != y)
            {
                return BeginOfList;
            }

            // Two nulls count as equal, so in the PARAMSET chain a field missing on both sides
            // never decides the order.
            return 0;
        }

        /// <summary>
        /// Same null rule as the string helper, applied to nullable doubles: a missing value sorts
        /// before any number.
        /// </summary>
        private int Compare(double? x, double? y)
        {
            if (x.HasValue && y.HasValue)
            {
                // Double.CompareTo puts NaN before every number and treats two NaNs as equal, so
                // NaN values do not break the ordering.
                return x.Value.CompareTo(y.Value);
            }

            if (x.HasValue)
            {
                return EndOfList;
            }

            if (y.HasValue)
            {
                return BeginOfList;
            }

            return 0;
        }

        /// <summary>
        /// Nullable int version of the same rule: a missing value sorts before any present value,
        /// and two missing values are equal.
        /// </summary>
        private int Compare(int? x, int? y)
        {
            if (x.HasValue && y.HasValue)
            {
                // The sign of the difference gives the order. For example, 3 and 7 give -4, so
                // callers must test the sign and not compare the result against -1 or 1.
                return (int)(x.Value - y.Value);
            }

            if (x.HasValue)
            {
                return EndOfList;
            }

            if (y.HasValue)
            {
                return BeginOfList;
            }

            // Neither value is present, so 0 is returned and the chain goes on to its next
            // tie-breaker.
            return 0;
        }

        /// <summary>
        /// Compares two VBPROFILE objects based on the sortmethod
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public int Compare(VBPROFILE x, VBPROFILE y)
        {
            // GUID mode compares MASTER_ID with one leading 'S' removed. NAME and every other mode
            // compare NAME without regard to case.
            switch (_SortMethod)
            {
                case SortType.GUID:
                    {
                        string masterId_X = x.MASTER_ID;
                        string masterId_Y = y.MASTER_ID;
                        if (!String.IsNullOrEmpty(masterId_X) &&
                            !String.IsNullOrEmpty(masterId_Y))
                        {
                            // Only a leading uppercase 'S' is dropped. "S12" and "12" compare
                            // equal, but "s12" keeps its first character and stays different from
                            // "12".
                            if ('S' == masterId_X[0])
                            {
                                masterId_X = masterId_X.Substring(1);
                            }

                            if ('S' == masterId_Y[0])
                            {
                                masterId_Y = masterId_Y.Substring(1);
                            }

                            // After the prefix is removed the IDs are compared as text without
                            // regard to case, so "S0a" and "0A" give 0.
                            return String.Compare(masterId_X, masterId_Y, true);
                        }

                        // Unlike the private helpers, an entity with a non-empty MASTER_ID sorts
                        // ahead of one whose MASTER_ID is null or empty (-1 here), so entities
                        // without an ID end up last.
                        if (!String.IsNullOrEmpty(masterId_X))
                        {
                            return BeginOfList;
                        }

                        if (!String.IsNullOrEmpty(masterId_Y))
                        {
                            return EndOfList;
                        }
                    }
                    // Both IDs are null or empty; the break leads to the final return 0, so such
                    // entities count as equal in GUID mode. CheckMatchType checks for this case
                    // separately.
                    break;
                case SortType.NAME:
                default:
                    {
                        // String.Compare puts a null NAME before any string and treats two nulls
                        // as equal, so this branch never throws on a missing name.
                        return String.Compare(x.NAME, y.NAME, true);
                    }
            }
            return 0;
        }

        /// <summary>
        /// Compares two MACHINE objects based on the sortmethod
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public int Compare(MACHINE x, MACHINE y)
        {
            // Same key scheme as VBPROFILE: MASTER_ID without a leading 'S' in GUID mode, with
            // non-empty IDs first, and NAME ignoring case in every other mode.
            switch (_SortMethod)
            {
                case SortType.GUID:
                    {
                        string masterId_X = x.MASTER_ID;
                        string masterId_Y = y.MASTER_ID;
                        if (!String.IsNullOrEmpty(masterId_X) &&
                            !String.IsNullOrEmpty(masterId_Y))
                        {
                            if ('S' == masterId_X[0])
                            {
                                masterId_X = masterId_X.Substring(1);
                            }

                            if ('S' == masterId_Y[0])
                            {
                                masterId_Y = masterId_Y.Substring(1);
                            }

                            return String.Compare(masterId_X, masterId_Y, true);
                        }

                        // A machine with an ID sorts before one without it. Two machines with
                        // empty IDs fall through to return 0.
                        if (!String.IsNullOrEmpty(masterId_X))
                        {
                            return BeginOfList;
                        }

                        if (!String.IsNullOrEmpty(masterId_Y))
                        {
                            return EndOfList;
                        }
                    }
                    break;
                case SortType.NAME:
                default:
                    {
                        // Every mode other than GUID, including Standard, sorts machines by NAME.
                        return String.Compare(x.NAME, y.NAME, true);
                    }
            }

            return 0;
        }

        /// <summary>
        /// Compares two POINT objects based on the sortmethod
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public int Compare(POINT x, POINT y)
        {
            // Points use the same MASTER_ID and NAME keys as VBPROFILE and MACHINE.
            switch (_SortMethod)
            {
                case SortType.GUID:
                    {
                        string masterId_X = x.MASTER_ID;
                        string masterId_Y = y.MASTER_ID;
                        if (!String.IsNullOrEmpty(masterId_X) &&
                            !String.IsNullOrEmpty(masterId_Y))
                        {
                            // For example, MASTER_ID values "S7" and "7" both become "7" and
                            // compare equal.
                            if ('S' == masterId_X[0])
                            {
                                masterId_X = masterId_X.Substring(1);
                            }

                            if ('S' == masterId_Y[0])
                            {
                                masterId_Y = masterId_Y.Substring(1);
                            }

                            return String.Compare(masterId_X, masterId_Y, true);
                        }

                        if (!String.IsNullOrEmpty(masterId_X))
                        {
                            return BeginOfList;
                        }

                        if (!String.IsNullOrEmpty(masterId_Y))
                        {
                            return EndOfList;
                        }
                    }
                    break;
                case SortType.NAME:
                default:
                    {
                        // Two points whose names differ only in letter case compare equal in this
                        // mode.
                        return String.Compare(x.NAME, y.NAME, true);
                    }
            }

            return 0;
        }

        /// <summary>
        /// Compares two MEAS_LOCATION objects based on the sortmethod
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public int Compare(MEAS_LOCATION x, MEAS_LOCATION y)
        {
            // GUID mode is the same as for the other MASTER_ID entities. NAME mode sorts first by
            // the name of the related axis direction type, and falls back to the location's own
            // NAME only when neither location has one.
            switch (_SortMethod)
            {
                case SortType.GUID:
                    {
                        string masterId_X = x.MASTER_ID;
                        string masterId_Y = y.MASTER_ID;
                        if (!String.IsNullOrEmpty(masterId_X) &&
                            !String.IsNullOrEmpty(masterId_Y))
                        {
                            if ('S' == masterId_X[0])
                            {
                                masterId_X = masterId_X.Substring(1);
                            }

                            if ('S' == masterId_Y[0])
                            {
                                masterId_Y = masterId_Y.Substring(1);
                            }

                            return String.Compare(masterId_X, masterId_Y, true);
                        }

                        if (!String.IsNullOrEmpty(masterId_X))
                        {
                            return BeginOfList;
                        }

                        if (!String.IsNullOrEmpty(masterId_Y))
                        {
                            return EndOfList;
                        }
                    }
                    break;
                case SortType.NAME:
                default:
                    {
                        // The related TR_AXIS_DIR_TYPE is loaded on demand. Sorting in NAME mode
                        // can therefore query the store once for each location whose reference is
                        // not loaded yet, and needs the object's context still available.
                        if (false == x.TR_AXIS_DIR_TYPEReference.IsLoaded)
                        {
                            x.TR_AXIS_DIR_TYPEReference.Load();
                        }

                        if (false == y.TR_AXIS_DIR_TYPEReference.IsLoaded)
                        {
                            y.TR_AXIS_DIR_TYPEReference.Load();
                        }

                        TR_AXIS_DIR_TYPE dirType_X = x.TR_AXIS_DIR_TYPE;
                        TR_AXIS_DIR_TYPE dirType_Y = y.TR_AXIS_DIR_TYPE;

                        // When both locations have a direction type, only the two type names are
                        // compared. Two locations with the same direction type name but different
                        // NAMEs return 0 and are not ordered by NAME.
                        if (null != dirType_X && null != dirType_Y)
                        {
                            return String.Compare(dirType_X.NAME, dirType_Y.NAME, true);
                        }

                        // A location with a direction type sorts after one without it (1 here), so
                        // locations without a direction come first.
                        if (null != dirType_X)
                        {
                            return EndOfList;
                        }

                        if (null != dirType_Y)
                        {
                            return BeginOfList;
                        }

                        // Only when neither location has a direction type does the location's own
                        // NAME decide, compared without regard to case.
                        return String.Compare(x.NAME, y.NAME, true);
                    }
            }
            return 0;
        }

        /// <summary>
        /// Compares two GEAR_ON_POINT objects based on the sortmethod
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public int Compare(GEAR_ON_POINT x, GEAR_ON_POINT y)
        {
            // GUID mode follows the shared MASTER_ID scheme. For gear entries, NAME mode compares
            // DESCRIPTION, not a NAME property.
            switch (_SortMethod)
            {
                case SortType.GUID:
                    {
                        string masterId_X = x.MASTER_ID;
                        string masterId_Y = y.MASTER_ID;
                        if (!String.IsNullOrEmpty(masterId_X) &&
                            !String.IsNullOrEmpty(masterId_Y))
                        {
                            if ('S' == masterId_X[0])
                            {
                                masterId_X = masterId_X.Substring(1);
                            }

                            if ('S' == masterId_Y[0])
                            {
                                masterId_Y = masterId_Y.Substring(1);
                            }

                            return String.Compare(masterId_X, masterId_Y, true);
                        }

                        if (!String.IsNullOrEmpty(masterId_X))
                        {
                            return BeginOfList;
                        }

                        if (!String.IsNullOrEmpty(masterId_Y))
                        {
                            return EndOfList;
                        }
                    }
                    break;
                case SortType.NAME:
                default:
                    {
                        // A null DESCRIPTION sorts before any text, and the comparison ignores
                        // case.
                        return String.Compare(x.DESCRIPTION, y.DESCRIPTION, true);
                    }
            }
            return 0;
        }

        /// <summary>
        /// Compares two FAULT_FREQ objects based on the sortmethod
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public int Compare(FAULT_FREQ x, FAULT_FREQ y)
        {
            // Fault frequencies follow the gear-entry pattern: MASTER_ID in GUID mode, DESCRIPTION
            // in every other mode.
            switch (_SortMethod)
            {
                case SortType.GUID:
                    {
                        string masterId_X = x.MASTER_ID;
                        string masterId_Y = y.MASTER_ID;
                        if (!String.IsNullOrEmpty(masterId_X) &&
                            !String.IsNullOrEmpty(masterId_Y))
                        {
                            if ('S' == masterId_X[0])
                            {
                                masterId_X = masterId_X.Substring(1);
                            }

                            if ('S' == masterId_Y[0])
                            {
                                masterId_Y = masterId_Y.Substring(1);
                            }

                            return String.Compare(masterId_X, masterId_Y, true);
                        }

                        if (!String.IsNullOrEmpty(masterId_X))
                        {
                            return BeginOfList;
                        }

                        if (!String.IsNullOrEmpty(masterId_Y))
                        {
                            return EndOfList;
                        }
                    }
                    break;
                case SortType.NAME:
                default:
                    {
                        // Any mode other than GUID, Standard included, sorts by DESCRIPTION.
                        return String.Compare(x.DESCRIPTION, y.DESCRIPTION, true);
                    }
            }
            return 0;
        }

        /// <summary>
        /// Compares two REB_ON_POINT objects based on the sortmethod
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public int Compare(REB_ON_POINT x, REB_ON_POINT y)
        {
            // GUID mode follows the shared MASTER_ID scheme. In NAME mode the compared strings
            // come from _DALIF, not from a property of the entity.
            switch (_SortMethod)
            {
                case SortType.GUID:
                    {
                        string masterId_X = x.MASTER_ID;
                        string masterId_Y = y.MASTER_ID;
                        if (!String.IsNullOrEmpty(masterId_X) &&
                            !String.IsNullOrEmpty(masterId_Y))
                        {
                            if ('S' == masterId_X[0])
                            {
                                masterId_X = masterId_X.Substring(1);
                            }

                            if ('S' == masterId_Y[0])
                            {
                                masterId_Y = masterId_Y.Substring(1);
                            }

                            return String.Compare(masterId_X, masterId_Y, true);
                        }

                        if (!String.IsNullOrEmpty(masterId_X))
                        {
                            return BeginOfList;
                        }

                        if (!String.IsNullOrEmpty(masterId_Y))
                        {
                            return EndOfList;
                        }
                    }
                    break;
                case SortType.NAME:
                default:
                    {
                        // NameFrom runs once for each side on every comparison, so a sort of n
                        // items calls it about 2·n·log n times. The strings it returns are
                        // compared without regard to case.
                        string xNAme = _DALIF.NameFrom(x);
                        string yName = _DALIF.NameFrom(y);
                        return String.Compare(xNAme, yName, true);
                    }
            }
            return 0;
        }

        /// <summary>
        /// Compares two SCHEDULE_ENTRY objects based on the sortmethod
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public int Compare(SCHEDULE_ENTRY x, SCHEDULE_ENTRY y)
        {
            // GUID mode follows the shared MASTER_ID scheme. NAME mode compares display strings
            // built by _DALIF, and the constructor's ignoreTach flag picks which builder is used.
            switch (_SortMethod)
            {
                case SortType.GUID:
                    {
                        string masterId_X = x.MASTER_ID;
                        string masterId_Y = y.MASTER_ID;
                        if (!String.IsNullOrEmpty(masterId_X) &&
                            !String.IsNullOrEmpty(masterId_Y))
                        {
                            if ('S' == masterId_X[0])
                            {
                                masterId_X = masterId_X.Substring(1);
                            }

                            if ('S' == masterId_Y[0])
                            {
                                masterId_Y = masterId_Y.Substring(1);
                            }

                            return String.Compare(masterId_X, masterId_Y, true);
                        }

                        if (!String.IsNullOrEmpty(masterId_X))
                        {
                            return BeginOfList;
                        }

                        if (!String.IsNullOrEmpty(masterId_Y))
                        {
                            return EndOfList;
                        }
                    }
                    break;
                case SortType.NAME:
                default:
                    {
                        // Both sides always go through the same builder, so within one comparer
                        // every schedule entry is keyed the same way.
                        if (!_IgnoreTach)
                        {
                            string xName = _DALIF.NameFromScheduleEntry(x);
                            string yName = _DALIF.NameFromScheduleEntry(y);
                            return String.Compare(xName, yName, true);
                        }
                        else
                        {
                            // Same comparison, but the strings come from
                            // NameFromScheduleEntryIgnoreTach; the ignoreTach flag passed to the
                            // constructor selects this path.
                            string xName = _DALIF.NameFromScheduleEntryIgnoreTach(x);
                            string yName = _DALIF.NameFromScheduleEntryIgnoreTach(y);
                            return String.Compare(xName, yName, true);
                        }
                    }
            }
            return 0;
        }

        /// <summary>
        /// Compares two PARAMSET objects based on the sortmethod
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public int Compare(PARAMSET x, PARAMSET y)
        {
            // PARAMSET is the one type with three different keys: MASTER_ID in GUID mode,
            // DESCRIPTION in NAME mode, and a long field-by-field chain in Standard or any other
            // mode.
            switch (_SortMethod)
            {
                case SortType.GUID:
                    {
                        string masterId_X = x.MASTER_ID;
                        string masterId_Y = y.MASTER_ID;
                        if (!String.IsNullOrEmpty(masterId_X) &&
                            !String.IsNullOrEmpty(masterId_Y))
                        {
                            if ('S' == masterId_X[0])
                            {
                                masterId_X = masterId_X.Substring(1);
                            }

                            if ('S' == masterId_Y[0])
                            {
                                masterId_Y = masterId_Y.Substring(1);
                            }

                            return String.Compare(masterId_X, masterId_Y, true);
                        }

                        // Same ordering as the other types: a parameter set with a non-empty
                        // MASTER_ID sorts ahead of one without, and two empty IDs reach return 0.
                        if (!String.IsNullOrEmpty(masterId_X))
                        {
                            return BeginOfList;
                        }

                        if (!String.IsNullOrEmpty(masterId_Y))
                        {
                            return EndOfList;
                        }
                    }
                    break;
                // NAME returns at once on DESCRIPTION; unlike the Standard chain, it uses no other
                // field.
                case SortType.NAME:
                    {
                        return String.Compare(x.DESCRIPTION, y.DESCRIPTION, true);
                    }
                // Unlike the other types, the default here is the field chain and not the NAME
                // key. An unexpected mode value therefore sorts parameter sets field by field.
                case SortType.Standard:
                default:
                    {
                        int retVal;
                        // Each later step runs only while every earlier field has tied, so the
                        // first field that differs decides. For example, FREQ_OR_ORDER values that
                        // differ settle the result before DATA_TYPE is read. The order of these
                        // steps is the sort priority, so moving a step changes which field
                        // dominates.
                        retVal = Compare(x.FREQ_OR_ORDER, y.FREQ_OR_ORDER);
                        if (0 == retVal)
                        {
                            // Each call resolves to the private helper that matches the field's
                            // type, so a null on either side never throws and sorts first.
                            retVal = Compare(x.DATA_TYPE, y.DATA_TYPE);
                        }
                        if (0 == retVal)
                        {
                            retVal = Compare(x.DISPLAY_MODE, y.DISPLAY_MODE);
                        }
                        if (0 == retVal)
                        {
                            retVal = Compare(x.NUMBER_OF_ORDERS, y.NUMBER_OF_ORDERS);
                        }
                        if (0 == retVal)
                        {
                            retVal = Compare(x.MIN_IN_HZ_OR_ORD, y.MIN_IN_HZ_OR_ORD);
                        }
                        if (0 == retVal)
                        {
                            retVal = Compare(x.MAX_IN_HZ_OR_ORD, y.MAX_IN_HZ_OR_ORD);
                        }
                        if (0 == retVal)
                        {
                            retVal = Compare(x.DURATION_MS, y.DURATION_MS);
                        }
                        if (0 == retVal)
                        {
                            retVal = Compare(x.RU_TYPE_CODE, y.RU_TYPE_CODE);
                        }
                        if (0 == retVal)
                        {
                            retVal = Compare(x.FFT_SIZE, y.FFT_SIZE);
                        }
                        if (0 == retVal)
                        {
                            retVal = Compare(x.NUMBER_OF_SAMPLES, y.NUMBER_OF_SAMPLES);
                        }
                        if (0 == retVal)
                        {
                            retVal = Compare(x.STORED_DOMAIN, y.STORED_DOMAIN);
                        }
                        if (0 == retVal)
                        {
                            retVal = Compare(x.VIEWED_DOMAIN, y.VIEWED_DOMAIN);
                        }
                        if (0 == retVal)
                        {
                            // Reached only when every field above has tied; the same
                            // first-difference rule continues through the windowing and averaging
                            // fields below.
                            retVal = Compare(x.COMPLEX, y.COMPLEX);
                        }
                        if (0 == retVal)
                        {
                            retVal = Compare(x.WIN_DB_SITE, y.WIN_DB_SITE);
                        }
                        if (0 == retVal)
                        {
                            retVal = Compare(x.WIN_DB_ID, y.WIN_DB_ID);
                        }
                        if (0 == retVal)
                        {
                            retVal = Compare(x.WIN_TYPE_CODE, y.WIN_TYPE_CODE);
                        }
                        if (0 == retVal)
                        {
                            retVal = Compare(x.AVE_OVERLAP_PCT, y.AVE_OVERLAP_PCT);
                        }
                        if (0 == retVal)
                        {
                            retVal = Compare(x.AVE_WT_DB_SITE, y.AVE_WT_DB_SITE);
                        }
                        if (0 == retVal)
                        {
                            retVal = Compare(x.AVE_WT_DB_ID, y.AVE_WT_DB_ID);
                        }
                        if (0 == retVal)
                        {
                            retVal = Compare(x.AVE_WT_TYPE_CODE, y.AVE_WT_TYPE_CODE);
                        }
                        if (0 == retVal)
                        {
                            retVal = Compare(x.NUM_OF_AVERAGES, y.NUM_OF_AVERAGES);
                        }
                        if (0 == retVal)
                        {
                            // The tachometer settings take part only after every acquisition,
                            // window and averaging field above has tied.
                            retVal = Compare(x.TACHO, y.TACHO);
                        }
                        if (0 == retVal)
                        {
                            retVal = Compare(x.TACHO_TYPE, y.TACHO_TYPE);
                        }
                        if (0 == retVal)
                        {
                            retVal = Compare(x.SENSOR_CURRENT, y.SENSOR_CURRENT);
                        }
                        if (0 == retVal)
                        {
                            retVal = Compare(x.SETTLING_TIME, y.SETTLING_TIME);
                        }
                        if (0 == retVal)
                        {
                            retVal = Compare(x.SENSITIVITY_MVPG, y.SENSITIVITY_MVPG);
                        }
                        if (0 == retVal)
                        {
                            // DESCRIPTION appears here as a late tie-breaker through the
                            // null-tolerant string helper. It decides only when all earlier fields
                            // are equal, unlike NAME mode where it is the only key.
                            retVal = Compare(x.DESCRIPTION, y.DESCRIPTION);
                        }
                        if (0 == retVal)
                        {
                            retVal = Compare(x.DEMOD, y.DEMOD);
                        }
                        if (0 == retVal)
                        {
                            retVal = Compare(x.DMIN_HZ, y.DMIN_HZ);
                        }
                        if (0 == retVal)
                        {
                            retVal = Compare(x.DMAX_HZ, y.DMAX_HZ);
                        }
                        if (0 == retVal)
                        {
                            retVal = Compare(x.RECORD_PHASE_DATA, y.RECORD_PHASE_DATA);
                        }
                        if (0 == retVal)
                        {
                            // PARAM_TYPE is the last tie-breaker; if it also ties, the chain gives
                            // 0.
                            retVal = Compare(x.PARAM_TYPE, y.PARAM_TYPE);
                        }

                        // Zero here means every listed field tied. Two parameter sets that differ
                        // only in fields outside the chain, such as MASTER_ID, compare equal in
                        // Standard mode.
                        return retVal;
                    }
            }
            return 0;
        }

        /// <summary>
        /// Compares two COLLECTION_CRITERIA objects based on the sortmethod
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public int Compare(COLLECTION_CRITERIA x, COLLECTION_CRITERIA y)
        {
            // Collection criteria use MASTER_ID in GUID mode and DESCRIPTION in every other mode.
            switch (_SortMethod)
            {
                case SortType.GUID:
                    {
                        string masterId_X = x.MASTER_ID;
                        string masterId_Y = y.MASTER_ID;
                        if (!String.IsNullOrEmpty(masterId_X) &&
                            !String.IsNullOrEmpty(masterId_Y))
                        {
                            if ('S' == masterId_X[0])
                            {
                                masterId_X = masterId_X.Substring(1);
                            }

                            if ('S' == masterId_Y[0])
                            {
                                masterId_Y = masterId_Y.Substring(1);
                            }

                            return String.Compare(masterId_X, masterId_Y, true);
                        }

                        if (!String.IsNullOrEmpty(masterId_X))
                        {
                            return BeginOfList;
                        }

                        if (!String.IsNullOrEmpty(masterId_Y))
                        {
                            return EndOfList;
                        }
                    }
                    break;
                case SortType.NAME:
                default:
                    {
                        // A null DESCRIPTION sorts before any text. DESCRIPTION values that differ
                        // only in letter case compare equal.
                        return String.Compare(x.DESCRIPTION, y.DESCRIPTION, true);
                    }
            }
            return 0;
        }

        /// <summary>
        /// Compares two COLLECTION_INTERVAL objects based on the sortmethod
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public int Compare(COLLECTION_INTERVAL x, COLLECTION_INTERVAL y)
        {
            // The mode is ignored: every case compares MASTER_ID. In CheckMatchType the NAME pass
            // therefore repeats the GUID result, so two intervals whose MASTER_ID values are both
            // empty come back as MatchType.NAME.
            switch (_SortMethod)
            {
                case SortType.GUID:
                case SortType.NAME:
                case SortType.Standard:
                default:
                    {
                        string masterId_X = x.MASTER_ID;
                        string masterId_Y = y.MASTER_ID;
                        if (!String.IsNullOrEmpty(masterId_X) &&
                            !String.IsNullOrEmpty(masterId_Y))
                        {
                            if ('S' == masterId_X[0])
                            {
                                masterId_X = masterId_X.Substring(1);
                            }

                            if ('S' == masterId_Y[0])
                            {
                                masterId_Y = masterId_Y.Substring(1);
                            }

                            // IDs are compared after one leading uppercase 'S' is removed, for
                            // example "S3" against "3" gives 0.
                            return String.Compare(masterId_X, masterId_Y, true);
                        }

                        if (!String.IsNullOrEmpty(masterId_X))
                        {
                            return BeginOfList;
                        }

                        if (!String.IsNullOrEmpty(masterId_Y))
                        {
                            return EndOfList;
                        }
                    }
                    // Both IDs are empty; the break reaches return 0 whatever the mode.
                    break;
            }
            return 0;
        }

        /// <summary>
        /// Compares two COLLECTION_SCHEDULE objects based on the sortmethod
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public int Compare(COLLECTION_SCHEDULE x, COLLECTION_SCHEDULE y)
        {
            // Same mode-independent MASTER_ID key as COLLECTION_INTERVAL, with non-empty IDs
            // sorting first.
            switch (_SortMethod)
            {
                case SortType.GUID:
                case SortType.NAME:
                case SortType.Standard:
                default:
                    {
                        string masterId_X = x.MASTER_ID;
                        string masterId_Y = y.MASTER_ID;
                        if (!String.IsNullOrEmpty(masterId_X) &&
                            !String.IsNullOrEmpty(masterId_Y))
                        {
                            if ('S' == masterId_X[0])
                            {
                                masterId_X = masterId_X.Substring(1);
                            }

                            if ('S' == masterId_Y[0])
                            {
                                masterId_Y = masterId_Y.Substring(1);
                            }

                            // Compares the IDs after the 'S' prefix is removed, without regard to
                            // case.
                            return String.Compare(masterId_X, masterId_Y, true);
                        }

                        if (!String.IsNullOrEmpty(masterId_X))
                        {
                            return BeginOfList;
                        }

                        if (!String.IsNullOrEmpty(masterId_Y))
                        {
                            return EndOfList;
                        }
                    }
                    break;
            }
            return 0;
        }

        /// <summary>
        /// Compares two ALARM_BAND objects based on the sortmethod
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public int Compare(ALARM_BAND x, ALARM_BAND y)
        {
            // Alarm bands use MASTER_ID in GUID mode and DESCRIPTION in every other mode.
            switch (_SortMethod)
            {
                case SortType.GUID:
                    {
                        string masterId_X = x.MASTER_ID;
                        string masterId_Y = y.MASTER_ID;
                        if (!String.IsNullOrEmpty(masterId_X) &&
                            !String.IsNullOrEmpty(masterId_Y))
                        {
                            if ('S' == masterId_X[0])
                            {
                                masterId_X = masterId_X.Substring(1);
                            }

                            if ('S' == masterId_Y[0])
                            {
                                masterId_Y = masterId_Y.Substring(1);
                            }

                            return String.Compare(masterId_X, masterId_Y, true);
                        }

                        if (!String.IsNullOrEmpty(masterId_X))
                        {
                            return BeginOfList;
                        }

                        if (!String.IsNullOrEmpty(masterId_Y))
                        {
                            // Only y has an ID, so x sorts after it.
                            return EndOfList;
                        }
                    }
                    break;
                case SortType.NAME:
                default:
                    {
                        // Any mode other than GUID, including Standard, sorts alarm bands by
                        // DESCRIPTION.
                        return String.Compare(x.DESCRIPTION, y.DESCRIPTION, true);
                    }
            }
            return 0;
        }

        /// <summary>
        /// Compares two MLOC_SPA_ALRM_RG objects based on the sortmethod
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public int Compare(MLOC_SPA_ALRM_RG x, MLOC_SPA_ALRM_RG y)
        {
            // The mode is ignored: every case compares MASTER_ID. As with COLLECTION_INTERVAL, the
            // GUID and NAME passes of CheckMatchType give the same result for this type.
            switch (_SortMethod)
            {
                case SortType.GUID:
                case SortType.NAME:
                case SortType.Standard:
                default:
                    {
                        string masterId_X = x.MASTER_ID;
                        string masterId_Y = y.MASTER_ID;
                        if (!String.IsNullOrEmpty(masterId_X) &&
                            !String.IsNullOrEmpty(masterId_Y))
                        {
                            if ('S' == masterId_X[0])
                            {
                                masterId_X = masterId_X.Substring(1);
                            }

                            if ('S' == masterId_Y[0])
                            {
                                masterId_Y = masterId_Y.Substring(1);
                            }

                            // For example, "S10" and "10" compare equal here, and "S10" sorts
                            // before "9" because the IDs are compared as text.
                            return String.Compare(masterId_X, masterId_Y, true);
                        }

                        if (!String.IsNullOrEmpty(masterId_X))
                        {
                            return BeginOfList;
                        }

                        if (!String.IsNullOrEmpty(masterId_Y))
                        {
                            return EndOfList;
                        }
                    }
                    break;
            }
            return 0;
        }

        /// <summary>
        /// Compares two NUM_DATA_ALARM objects based on the sortmethod
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public int Compare(NUM_DATA_ALARM x, NUM_DATA_ALARM y)
        {
            // GUID mode follows the shared MASTER_ID scheme. In NAME mode the compared strings
            // come from _DALIF.NameFrom.
            switch (_SortMethod)
            {
                case SortType.GUID:
                    {
                        string masterId_X = x.MASTER_ID;
                        string masterId_Y = y.MASTER_ID;
                        if (!String.IsNullOrEmpty(masterId_X) &&
                            !String.IsNullOrEmpty(masterId_Y))
                        {
                            if ('S' == masterId_X[0])
                            {
                                masterId_X = masterId_X.Substring(1);
                            }

                            if ('S' == masterId_Y[0])
                            {
                                masterId_Y = masterId_Y.Substring(1);
                            }

                            return String.Compare(masterId_X, masterId_Y, true);
                        }

                        if (!String.IsNullOrEmpty(masterId_X))
                        {
                            return BeginOfList;
                        }

                        if (!String.IsNullOrEmpty(masterId_Y))
                        {
                            return EndOfList;
                        }
                    }
                    break;
                case SortType.NAME:
                default:
                    {
                        // One lookup runs for each side on every comparison. Two alarms that get
                        // the same display string, ignoring case, compare equal.
                        string xNAme = _DALIF.NameFrom(x);
                        string yName = _DALIF.NameFrom(y);
                        return String.Compare(xNAme, yName, true);
                    }
            }
            return 0;
        }

        /// <summary>
        /// Compares two MLOC_ALARM_ENV objects based on the sortmethod
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public int Compare(MLOC_ALARM_ENV x, MLOC_ALARM_ENV y)
        {
            // Same scheme as NUM_DATA_ALARM: MASTER_ID in GUID mode, _DALIF.NameFrom strings in
            // every other mode.
            switch (_SortMethod)
            {
                case SortType.GUID:
                    {
                        string masterId_X = x.MASTER_ID;
                        string masterId_Y = y.MASTER_ID;
                        if (!String.IsNullOrEmpty(masterId_X) &&
                            !String.IsNullOrEmpty(masterId_Y))
                        {
                            if ('S' == masterId_X[0])
                            {
                                masterId_X = masterId_X.Substring(1);
                            }

                            if ('S' == masterId_Y[0])
                            {
                                masterId_Y = masterId_Y.Substring(1);
                            }

                            return String.Compare(masterId_X, masterId_Y, true);
                        }

                        if (!String.IsNullOrEmpty(masterId_X))
                        {
                            return BeginOfList;
                        }

                        if (!String.IsNullOrEmpty(masterId_Y))
                        {
                            return EndOfList;
                        }
                    }
                    break;
                case SortType.NAME:
                default:
                    {
                        // The display strings are built again on each comparison and are not
                        // cached between calls.
                        string xNAme = _DALIF.NameFrom(x);
                        string yName = _DALIF.NameFrom(y);
                        return String.Compare(xNAme, yName, true);
                    }
            }
            return 0;
        }

        /// <summary>
        /// Compares two VB objects based on the sortmethod
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public int Compare(VB x, VB y)
        {
            // The mode is ignored: VB records are always ordered by VB_SERIAL_NUMBER. In
            // CheckMatchType, two records with the same serial number therefore count as a GUID
            // match.
            switch (_SortMethod)
            {
                case SortType.GUID:
                case SortType.NAME:
                case SortType.Standard:
                default:
                    {
                        // The sign of the difference gives the order: serials 5 and 9 give -4, so
                        // VB 5 sorts first.
                        return (int)(x.VB_SERIAL_NUMBER) - (int)(y.VB_SERIAL_NUMBER);
                    }
            }
        }

        /// <summary>
        /// Compares two DFMAX_IN_VB objects based on the sortmethod
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public int Compare(DFMAX_IN_VB x, DFMAX_IN_VB y)
        {
            // The mode is ignored. The keys are VB_SERIAL_NUMBER, then DMAX_INDEX, then
            // DFMAX_INDEX, each used only when the keys before it tie.
            switch (_SortMethod)
            {
                case SortType.GUID:
                case SortType.NAME:
                case SortType.Standard:
                default:
                    {
                        int retVal;

                        // For example, serials 4 and 4 tie and give 0, so DMAX_INDEX is compared
                        // next.
                        retVal = (int)(x.VB_SERIAL_NUMBER) - (int)(y.VB_SERIAL_NUMBER);

                        if (0 == retVal)
                        {
                            // Used only within one serial number. DMAX_INDEX values 2 and 1 give
                            // 1, so the entry with index 1 sorts first.
                            retVal = x.DMAX_INDEX - y.DMAX_INDEX;
                        }

                        if (0 == retVal)
                        {
                            // Last tie-breaker. Two entries with equal serial, DMAX_INDEX and
                            // DFMAX_INDEX compare equal.
                            retVal = x.DFMAX_INDEX - y.DFMAX_INDEX;
                        }

                        return retVal;
                    }
            }
        }

        /// <summary>
        /// Compares two DMAX_IN_VB objects based on the sortmethod
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public int Compare(DMAX_IN_VB x, DMAX_IN_VB y)
        {
            // The mode is ignored. Entries are ordered by VB_SERIAL_NUMBER and then by DMAX_INDEX.
            switch (_SortMethod)
            {
                case SortType.GUID:
                case SortType.NAME:
                case SortType.Standard:
                default:
                    {
                        int retVal;

                        retVal = (int)(x.VB_SERIAL_NUMBER) - (int)(y.VB_SERIAL_NUMBER);

                        if (0 == retVal)
                        {
                            // Reached only when the serial numbers are equal. If this difference
                            // is also 0, the entries count as equal.
                            retVal = x.DMAX_INDEX - y.DMAX_INDEX;
                        }

                        return retVal;
                    }
            }
        }

        /// <summary>
        /// Compares two DMIN_IN_VB objects based on the sortmethod
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public int Compare(DMIN_IN_VB x, DMIN_IN_VB y)
        {
            // The mode is ignored. The order is VB_SERIAL_NUMBER, then DMAX_INDEX, then
            // DMIN_INDEX, so DMIN entries are grouped under their DMAX index within each serial
            // number.
            switch (_SortMethod)
            {
                case SortType.GUID:
                case SortType.NAME:
                case SortType.Standard:
                default:
                    {
                        int retVal;

                        retVal = (int)(x.VB_SERIAL_NUMBER) - (int)(y.VB_SERIAL_NUMBER);

                        if (0 == retVal)
                        {
                            retVal = x.DMAX_INDEX - y.DMAX_INDEX;
                        }

                        if (0 == retVal)
                        {
                            // Decides only when both the serial number and DMAX_INDEX are equal.
                            retVal = x.DMIN_INDEX - y.DMIN_INDEX;
                        }

                        return retVal;
                    }
            }
        }

        /// <summary>
        /// Compares two FFT_SIZE_IN_VB objects based on the sortmethod
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public int Compare(FFT_SIZE_IN_VB x, FFT_SIZE_IN_VB y)
        {
            // The mode is ignored. Entries are ordered by VB_SERIAL_NUMBER, then by FFT_SIZE_CODE.
            switch (_SortMethod)
            {
                case SortType.GUID:
                case SortType.NAME:
                case SortType.Standard:
                default:
                    {
                        int retVal;

                        retVal = (int)(x.VB_SERIAL_NUMBER) - (int)(y.VB_SERIAL_NUMBER);
                        if (0 == retVal)
                        {
                            // Within one serial number the size code decides; codes 3 and 1 give
                            // 2, so code 1 sorts first.
                            retVal = x.FFT_SIZE_CODE - y.FFT_SIZE_CODE;
                        }

                        return retVal;
                    }
            }
        }

        /// <summary>
        /// Compares two FMAX_IN_VB objects based on the sortmethod
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public int Compare(FMAX_IN_VB x, FMAX_IN_VB y)
        {
            // The mode is ignored. Entries are ordered by VB_SERIAL_NUMBER, then by FMAX_CODE.
            switch (_SortMethod)
            {
                case SortType.GUID:
                case SortType.NAME:
                case SortType.Standard:
                default:
                    {
                        int retVal;

                        retVal = (int)(x.VB_SERIAL_NUMBER) - (int)(y.VB_SERIAL_NUMBER);
                        if (0 == retVal)
                        {
                            // Used only when the serial numbers tie; equal codes make the two
                            // entries equal.
                            retVal = x.FMAX_CODE - y.FMAX_CODE;
                        }

                        return retVal;
                    }
            }
        }

        /// <summary>
        /// Compares two ONLINE_RELAY objects based on the sortmethod
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public int Compare(ONLINE_RELAY x, ONLINE_RELAY y)
        {
            // The mode is ignored. Relays are ordered only by RELAY_NUMBER, and the sign of the
            // difference gives the order.
            switch (_SortMethod)
            {
                case SortType.GUID:
                case SortType.NAME:
                case SortType.Standard:
                default:
                    {
                        int retVal;

                        // For example, relays 2 and 5 give -3, so relay 2 sorts first; equal
                        // numbers give 0.
                        retVal = (int)((x.RELAY_NUMBER) - (y.RELAY_NUMBER));
                        return retVal;
                    }
            }
        }

        /// <summary>
        /// Compares two ONLINE_TACH objects based on the sortmethod
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public int Compare(ONLINE_TACH x, ONLINE_TACH y)
        {
            // The mode is ignored. Tachometer inputs are ordered only by TACH_NUMBER.
            switch (_SortMethod)
            {
                case SortType.GUID:
                case SortType.NAME:
                case SortType.Standard:
                default:
                    {
                        int retVal;

                        // Equal TACH_NUMBER values give 0, and CheckMatchType then reports a GUID
                        // match for them.
                        retVal = (int)((x.TACH_NUMBER) - (y.TACH_NUMBER));
                        return retVal;
                    }
            }
        }

        /// <summary>
        /// Compares two ONLINE_CHANNEL objects based on the sortmethod
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public int Compare(ONLINE_CHANNEL x, ONLINE_CHANNEL y)
        {
            // The mode is ignored. Channels are ordered only by CHANNEL_NUMBER.
            switch (_SortMethod)
            {
                case SortType.GUID:
                case SortType.NAME:
                case SortType.Standard:
                default:
                    {
                        int retVal;

                        // For example, channels 8 and 3 give 5, so channel 3 sorts first.
                        retVal = (int)((x.CHANNEL_NUMBER) - (y.CHANNEL_NUMBER));
                        return retVal;
                    }
            }
        }

        /// <summary>
        /// Compares two NUM_DATA objects based on the sortmethod
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public int Compare(NUM_DATA x, NUM_DATA y)
        {
            // The mode is ignored. Records are ordered by their GMT_EVENT string, compared as text
            // without regard to case.
            switch (_SortMethod)
            {
                case SortType.GUID:
                case SortType.NAME:
                case SortType.Standard:
                default:
                    {
                        string x_GmtEvent = x.GMT_EVENT;
                        string y_GmtEvent = y.GMT_EVENT;

                        if (!String.IsNullOrEmpty(x_GmtEvent) &&
                            !String.IsNullOrEmpty(y_GmtEvent))
                        {
                            // Being text, the order is character by character: "10" sorts before
                            // "9". Records are in time order only as far as the stored strings
                            // sort that way.
                            return String.Compare(x_GmtEvent, y_GmtEvent, true);
                        }

                        // A record with an event string sorts ahead of one whose GMT_EVENT is null
                        // or empty, so records without one go last.
                        if (!String.IsNullOrEmpty(x_GmtEvent))
                        {
                            return BeginOfList;
                        }

                        if (!String.IsNullOrEmpty(y_GmtEvent))
                        {
                            return EndOfList;
                        }
                    }
                    break;
            }

            // Both event strings are empty; the records compare equal.
            return 0;
        }

        /// <summary>
        /// Compares two SP_FFT_DATA objects based on the sortmethod
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public int Compare(SP_FFT_DATA x, SP_FFT_DATA y)
        {
            // Same GMT_EVENT text key as NUM_DATA, whatever the mode.
            switch (_SortMethod)
            {
                case SortType.GUID:
                case SortType.NAME:
                case SortType.Standard:
                default:
                    {
                        string x_GmtEvent = x.GMT_EVENT;
                        string y_GmtEvent = y.GMT_EVENT;

                        if (!String.IsNullOrEmpty(x_GmtEvent) &&
                            !String.IsNullOrEmpty(y_GmtEvent))
                        {
                            // Case-insensitive text comparison of the two event strings.
                            return String.Compare(x_GmtEvent, y_GmtEvent, true);
                        }

                        if (!String.IsNullOrEmpty(x_GmtEvent))
                        {
                            return BeginOfList;
                        }

                        if (!String.IsNullOrEmpty(y_GmtEvent))
                        {
                            return EndOfList;
                        }
                    }
                    break;
            }

            return 0;
        }

        /// <summary>
        /// Compares two SP_TIME_DATA objects based on the sortmethod
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public int Compare(SP_TIME_DATA x, SP_TIME_DATA y)
        {
            // Same GMT_EVENT text key, whatever the mode.
            switch (_SortMethod)
            {
                case SortType.GUID:
                case SortType.NAME:
                case SortType.Standard:
                default:
                    {
                        string x_GmtEvent = x.GMT_EVENT;
                        string y_GmtEvent = y.GMT_EVENT;

                        if (!String.IsNullOrEmpty(x_GmtEvent) &&
                            !String.IsNullOrEmpty(y_GmtEvent))
                        {
                            return String.Compare(x_GmtEvent, y_GmtEvent, true);
                        }

                        if (!String.IsNullOrEmpty(x_GmtEvent))
                        {
                            // Records with an event string come before those without one.
                            return BeginOfList;
                        }

                        if (!String.IsNullOrEmpty(y_GmtEvent))
                        {
                            return EndOfList;
                        }
                    }
                    break;
            }

            return 0;
        }

        /// <summary>
        /// Compares a SP_TIME_DATA object with a SP_FFT_DATA object based on the sortmethod
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public int Compare(SP_TIME_DATA x, SP_FFT_DATA y)
        {
            // Compares a time record with an FFT record by the same GMT_EVENT key, so both kinds
            // can be merged into one ordering by event string.
            switch (_SortMethod)
            {
                case SortType.GUID:
                case SortType.NAME:
                case SortType.Standard:
                default:
                    {
                        string x_GmtEvent = x.GMT_EVENT;
                        string y_GmtEvent = y.GMT_EVENT;

                        if (!String.IsNullOrEmpty(x_GmtEvent) &&
                            !String.IsNullOrEmpty(y_GmtEvent))
                        {
                            // The two record types are compared only by their event strings; no
                            // other field breaks a tie.
                            return String.Compare(x_GmtEvent, y_GmtEvent, true);
                        }

                        if (!String.IsNullOrEmpty(x_GmtEvent))
                        {
                            return BeginOfList;
                        }

                        if (!String.IsNullOrEmpty(y_GmtEvent))
                        {
                            return EndOfList;
                        }
                    }
                    break;
            }

            return 0;
        }

        /// <summary>
        /// Compares a SP_FFT_DATA object with a SP_TIME_DATA object based on the sortmethod
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public int Compare(SP_FFT_DATA x, SP_TIME_DATA y)
        {
            // Mirror of the previous overload with the argument types swapped. A swapped pair gets
            // the opposite sign, which keeps the ordering consistent.
            switch (_SortMethod)
            {
                case SortType.GUID:
                case SortType.NAME:
                case SortType.Standard:
                default:
                    {
                        string x_GmtEvent = x.GMT_EVENT;
                        string y_GmtEvent = y.GMT_EVENT;

                        if (!String.IsNullOrEmpty(x_GmtEvent) &&
                            !String.IsNullOrEmpty(y_GmtEvent))
                        {
                            // Same event-string comparison; a tie gives 0.
                            return String.Compare(x_GmtEvent, y_GmtEvent, true);
                        }

                        if (!String.IsNullOrEmpty(x_GmtEvent))
                        {
                            return BeginOfList;
                        }

                        if (!String.IsNullOrEmpty(y_GmtEvent))
                        {
                            return EndOfList;
                        }
                    }
                    break;
            }

            return 0;
        }

        #region IComparer<EntityObject> Members

        /// <summary>
        /// Compare two EntityObject objects based on the Sorting Method for the 
        /// specific object implementation
        /// </summary>
        /// <param name="x">Entity Object</param>
        /// <param name="y">Entity Object</param>
        /// <returns>Integer to indicate > 0, 0, or < 0</returns>
        public int Compare(EntityObject x, EntityObject y)
        {
            // Both arguments are present. Nulls are handled in the else branch below.
            if (null != x && null != y)
            {
                // Reference equality ends here before any type test, so the same instance compared
                // with itself never reaches a cast or a database load.
                if (x == y)
                {
                    return 0;
                }

                // The chain is checked in this order, and the first test that matches either
                // argument wins. The other argument is cast to that same type, so a pair where
                // only one side is a VBPROFILE fails that cast with InvalidCastException. Both
                // arguments are expected to be of one listed type.
                if ((x is VBPROFILE) || (y is VBPROFILE))
                {
                    return Compare((VBPROFILE)x, (VBPROFILE)y);
                }
                else if ((x is MACHINE) || (y is MACHINE))
                {
                    // The same either-side test applies to every entity type below, so the order
                    // of the tests decides which overload a mixed pair is sent to.
                    return Compare((MACHINE)x, (MACHINE)y);
                }
                else if ((x is POINT) || (y is POINT))
                {
                    return Compare((POINT)x, (POINT)y);
                }
                else if ((x is MEAS_LOCATION) || (y is MEAS_LOCATION))
                {
                    return Compare((MEAS_LOCATION)x, (MEAS_LOCATION)y);
                }
                else if ((x is GEAR_ON_POINT) || (y is GEAR_ON_POINT))
                {
                    return Compare((GEAR_ON_POINT)x, (GEAR_ON_POINT)y);
                }
                else if ((x is FAULT_FREQ) || (y is FAULT_FREQ))
                {
                    return Compare((FAULT_FREQ)x, (FAULT_FREQ)y);
                }
                else if ((x is REB_ON_POINT) || (y is REB_ON_POINT))
                {
                    return Compare((REB_ON_POINT)x, (REB_ON_POINT)y);
                }
                else if ((x is REB_ON_POINT_REM) || (y is REB_ON_POINT_REM))
                {
                    // Not available yet
                    throw new Exception("Please Code Compare for object: " + x.ToString());
                }
                else if ((x is SCHEDULE_ENTRY) || (y is SCHEDULE_ENTRY))
                {
                    // A REB_ON_POINT_REM is stopped by the throw just above, so it never reaches
                    // this test.
                    return Compare((SCHEDULE_ENTRY)x, (SCHEDULE_ENTRY)y);
                }
                else if ((x is PARAMSET) || (y is PARAMSET))
                {
                    // A PARAMSET pair goes to the one overload that has a separate Standard chain,
                    // so the mode matters most here.
                    return Compare((PARAMSET)x, (PARAMSET)y);
                }
                else if ((x is COLLECTION_CRITERIA) || (y is COLLECTION_CRITERIA))
                {
                    return Compare((COLLECTION_CRITERIA)x, (COLLECTION_CRITERIA)y);
                }
                else if ((x is COLLECTION_INTERVAL) || (y is COLLECTION_INTERVAL))
                {
                    return Compare((COLLECTION_INTERVAL)x, (COLLECTION_INTERVAL)y);
                }
                else if ((x is COLLECTION_SCHEDULE) || (y is COLLECTION_SCHEDULE))
                {
                    return Compare((COLLECTION_SCHEDULE)x, (COLLECTION_SCHEDULE)y);
                }
                else if ((x is ALARM_BAND) || (y is ALARM_BAND))
                {
                    return Compare((ALARM_BAND)x, (ALARM_BAND)y);
                }
                else if ((x is MLOC_SPA_ALRM_RG) || (y is MLOC_SPA_ALRM_RG))
                {
                    return Compare((MLOC_SPA_ALRM_RG)x, (MLOC_SPA_ALRM_RG)y);
                }
                else if ((x is NUM_DATA_ALARM) || (y is NUM_DATA_ALARM))
                {
                    return Compare((NUM_DATA_ALARM)x, (NUM_DATA_ALARM)y);
                }
                else if ((x is MLOC_ALARM_ENV) || (y is MLOC_ALARM_ENV))
                {
                    return Compare((MLOC_ALARM_ENV)x, (MLOC_ALARM_ENV)y);
                }
                else if ((x is VB) || (y is VB))
                {
                    // From here down, except for the GMT_EVENT records, the typed overloads ignore
                    // the mode and compare serial numbers, indexes or codes.
                    return Compare((VB)x, (VB)y);
                }
                else if ((x is DFMAX_IN_VB) || (y is DFMAX_IN_VB))
                {
                    return Compare((DFMAX_IN_VB)x, (DFMAX_IN_VB)y);
                }
                else if ((x is DMAX_IN_VB) || (y is DMAX_IN_VB))
                {
                    return Compare((DMAX_IN_VB)x, (DMAX_IN_VB)y);
                }
                else if ((x is DMIN_IN_VB) || (y is DMIN_IN_VB))
                {
                    return Compare((DMIN_IN_VB)x, (DMIN_IN_VB)y);
                }
                else if ((x is FFT_SIZE_IN_VB) || (y is FFT_SIZE_IN_VB))
                {
                    return Compare((FFT_SIZE_IN_VB)x, (FFT_SIZE_IN_VB)y);
                }
                else if ((x is FMAX_IN_VB) || (y is FMAX_IN_VB))
                {
                    return Compare((FMAX_IN_VB)x, (FMAX_IN_VB)y);
                }
                else if ((x is ONLINE_RELAY) || (y is ONLINE_RELAY))
                {
                    return Compare((ONLINE_RELAY)x, (ONLINE_RELAY)y);
                }
                else if ((x is ONLINE_TACH) || (y is ONLINE_TACH))
                {
                    return Compare((ONLINE_TACH)x, (ONLINE_TACH)y);
                }
                else if ((x is ONLINE_CHANNEL) || (y is ONLINE_CHANNEL))
                {
                    return Compare((ONLINE_CHANNEL)x, (ONLINE_CHANNEL)y);
                }
                else if ((x is NUM_DATA) || (y is NUM_DATA))
                {
                    // NUM_DATA is matched when either argument is NUM_DATA, like the types above;
                    // only the SP record tests below use && for same-type pairs.
                    return Compare((NUM_DATA)x, (NUM_DATA)y);
                }
                else if ((x is SP_FFT_DATA) && (y is SP_FFT_DATA))
                {
                    // Same-type SP pairs are tested with && first, so two FFT records or two time
                    // records reach their own overloads before the mixed tests below.
                    return Compare((SP_FFT_DATA)x, (SP_FFT_DATA)y);
                }
                else if ((x is SP_TIME_DATA) && (y is SP_TIME_DATA))
                {
                    return Compare((SP_TIME_DATA)x, (SP_TIME_DATA)y);
                }
                else if ((x is SP_TIME_DATA) || (y is SP_FFT_DATA))
                {
                    // Reached when x is SP_TIME_DATA or y is SP_FFT_DATA, and both are cast to
                    // those types. A time record against an FFT record goes to the mixed overload
                    // above.
                    return Compare((SP_TIME_DATA)x, (SP_FFT_DATA)y);
                }
                else if ((x is SP_FFT_DATA) || (y is SP_TIME_DATA))
                {
                    // The swapped mixed pair: an FFT record as x against a time record as y.
                    return Compare((SP_FFT_DATA)x, (SP_TIME_DATA)y);
                }
            }
            else
            {
                // At least one argument is null. Here a non-null entity sorts first, so (entity,
                // null) gives -1 and nulls end up last. The private field helpers above order
                // nulls the other way.
                if (null != x)
                {
                    return BeginOfList;
                }

                if (null != y)
                {
                    return EndOfList;
                }

                // Two nulls count as equal.
                return 0;
            }

            // Reached only when both arguments are non-null and none of the type tests matched,
            // for example an entity class not listed above. The message names x through its
            // ToString().
            throw new Exception("Please Code Compare for object: " + x.ToString());
        }

        #endregion

        #region IComparer<T> Members

        /// <summary>
        /// Compare two objects that derive from EntityObject
        /// </summary>
        /// <param name="x">Entity Object</param>
        /// <param name="y">Entity Object</param>
        /// <returns>Integer to indicate >0,0,or <0</returns>
        public int Compare(T x, T y)
        {
            // Because T is constrained to EntityObject, == here is reference equality. It returns
            // 0 for the same instance and for two nulls before anything is cast.
            if (x == y)
            {
                return 0;
            }

            // The upcast picks the EntityObject overload, which does the type dispatch. Every call
            // made through IComparer<T>, as List.Sort does, goes this way.
            return Compare((EntityObject)x, (EntityObject)y);
        }

        #endregion

        #region Check Match Type
        /// <summary>
        /// This routine determines how x and y are matching, by NAME, by GUID, or none of the above
        /// </summary>
        /// <param name="x">Entity Object, such as VBPROFILE, POINT, etc.</param>
        /// <param name="y">Entity Object, such as VBPROFILE, POINT, etc.</param>
        /// <returns>Tells if x and y match by GUID, by NAME, or neither</returns>
        public MatchType CheckMatchType(T x, T y)
        {
            // Saved so the finally block can put the caller's mode back, whichever return is taken
            // and even if a comparison throws.
            SortType origSortMethod = _SortMethod;

            do
            {
                try
                {
                    // First pass: for the overloads that depend on the mode, GUID mode compares
                    // MASTER_ID; the rest compare their usual keys.
                    _SortMethod = SortType.GUID;
                    // The property is looked up by reflection on x. It is null when x is null or
                    // when its type has no MASTER_ID, such as VB or ONLINE_CHANNEL.
                    System.Reflection.PropertyInfo masterId = (null == x) ? null : x.GetType().GetProperty("MASTER_ID");
                    // A zero from the GUID pass counts only if x really has a non-empty MASTER_ID,
                    // because two empty IDs also compare 0. Types without the property accept any
                    // zero, so two VB records with the same serial number give MatchType.GUID.
                    if (0 == Compare(x, y) && (null == masterId || !String.IsNullOrEmpty((string)masterId.GetValue(x, null))))
                    {
                        return MatchType.GUID;
                    }

                    // Second pass, reached when the GUID pass did not give a usable zero. For
                    // types that ignore the mode it repeats the same comparison, so two empty-ID
                    // COLLECTION_INTERVALs end here as MatchType.NAME.
                    _SortMethod = SortType.NAME;
                    if (0 == Compare(x, y))
                    {
                        return MatchType.NAME;
                    }

                    // Neither key gave 0, so the entities do not match.
                    return MatchType.NONE;
                }
                finally
                {
                    // Runs after every return or exception. Until then this instance's mode is
                    // GUID or NAME, and any other use of the same instance during the call sees
                    // that mode.
                    _SortMethod = origSortMethod;
                }
            } while (false);
        }
        #endregion
    }
}
