/*
 * Provides the unit-conversion and lookup helpers that sit on top of the Ascent data context.
 * AscentUnitConversion reduces a conversion between two engineering unit types to one multiplier
 * and one offset, and then applies them to scalars and arrays in place. AscentUnitSensorConversion
 * first rescales a raw sensor value and can then hand it to such a conversion. AscentDALHelper
 * runs its database queries between LockGet and LockRelease; they map requested rates and sizes to
 * device index codes and back, and resolve tach rows. Static helpers compute integration steps,
 * acquisition times, signatures, spectra magnitudes and overall levels.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using System.Security.Cryptography;

namespace Telveria.Ascent.DAL
{
    public class AscentUnitSensorConversion
    {
        /// <summary>
        /// Indexed by IntDiff + 2, so the allowed IntDiff range of -2..2 maps to these five entries
        /// in order.
        /// </summary>
        static double[] scales = new double[] { 0, 0, 3000, 3000 * 9600, 1500 * 180000 };

        /// <summary>
        /// Rescales x in place as x / scales[IntDiff + 2] * Sensitivity + Offset, then applies
        /// unitcvt when one is given. For example, IntDiff 0 divides by 3000 before Sensitivity and
        /// Offset are applied. An IntDiff outside -2..2 leaves x untouched and skips the unit
        /// conversion too.
        /// </summary>
        public static void cvt(ref double x, double Sensitivity, int IntDiff, double Offset, AscentUnitConversion unitcvt)
        {
            if (IntDiff >= -2 && IntDiff <= 2)
            {
                x = x / scales[IntDiff + 2] * Sensitivity + Offset;
                if (unitcvt != null)
                    unitcvt.cvt(ref x);
            }
        }
    }

    /// <summary>
    /// Holds a linear map y = x * MultiplierToRef + OffsetToRef, built by set_cvt and applied by
    /// the cvt overloads.
    /// </summary>
    public class AscentUnitConversion
    {
        double MultiplierToRef = 1;
        double OffsetToRef = 0;

        /// <summary>
        /// Text such as "A --&gt; B" built by set_cvt; it is used only by ToString.
        /// </summary>
        string _CvtType = null;
        bool _EnablePostScaling = false;

        /// <summary>
        /// Make a unit conversion from database information
        /// </summary>
        public AscentUnitConversion(AscentDALCore _DALIF, int currentEUTypeCode, int targetEUTypeCode)
        {
            set_cvt(_DALIF, currentEUTypeCode, targetEUTypeCode);
        }
        public AscentUnitConversion(ENG_UNIT_TYPE currentEUTypeCode, ENG_UNIT_TYPE targetEUTypeCode)
        {
            set_cvt(currentEUTypeCode, targetEUTypeCode);
        }
        /// <summary>
        /// Equal codes short-circuit to the identity map without touching the database. Otherwise
        /// both unit rows are fetched in one locked query and passed to the entity overload. A code
        /// with no row arrives there as null.
        /// </summary>
        public void set_cvt(AscentDALCore _DALIF, int currentEUTypeCode, int targetEUTypeCode)
        {
            if (currentEUTypeCode != targetEUTypeCode)
            {
                _DALIF.LockGet();
                // One query covers both codes; the loop below picks each row out by its code.
                List<ENG_UNIT_TYPE> euts = _DALIF.DAL.ENG_UNIT_TYPE.Where(x => (x.EU_TYPE_CODE == currentEUTypeCode || x.EU_TYPE_CODE == targetEUTypeCode)).ToList();
                _DALIF.LockRelease();
                
                ENG_UNIT_TYPE c_UET = null, t_UET = null;
                for (int i = 0; i < euts.Count; i++)
                {
                    if (euts[i].EU_TYPE_CODE == currentEUTypeCode)
                        c_UET = euts[i];
                    if (euts[i].EU_TYPE_CODE == targetEUTypeCode)
                        t_UET = euts[i];
                }
                set_cvt(c_UET, t_UET);
            }
            else
            {
                MultiplierToRef = 1;
                OffsetToRef = 0;
            }
        }

        /// <summary>
        /// A null unit is treated as the reference unit itself, with multiplier 1 and offset 0.
        /// </summary>
        public void set_cvt(ENG_UNIT_TYPE c_UET, ENG_UNIT_TYPE t_UET)
        {
            if (c_UET != null && t_UET != null)
                _CvtType = c_UET.ABBREV + " --> " + t_UET.ABBREV;
            else if (c_UET != null)
                _CvtType = c_UET.ABBREV + " --> <base>";
            else
                _CvtType = "<base> --> " + t_UET.ABBREV;
            
            // This is reference equality, so the same entity on both sides yields the identity map
            // without reading its factors.
            if (c_UET == t_UET)
            {
                MultiplierToRef = 1;
                OffsetToRef = 0;
                return;
            }

            double c_Mul, c_Off;
            double t_Mul, t_Off;

            if (c_UET != null)
            {
                // The related reference unit is loaded on demand before the factors are read.
                if (!c_UET.REF_UNIT_TYPEReference.IsLoaded)
                    c_UET.REF_UNIT_TYPEReference.Load();
                c_Mul = (double)c_UET.MULT_FACT_TO_REF;
                c_Off = (double)c_UET.REFER_OFF_TO_REF;
            }
            else
            {
                c_Mul = 1;
                c_Off = 0;
            }

            if (t_UET != null)
            {
                if (!t_UET.REF_UNIT_TYPEReference.IsLoaded)
                    t_UET.REF_UNIT_TYPEReference.Load();
                t_Mul = (double)t_UET.MULT_FACT_TO_REF;
                t_Off = (double)t_UET.REFER_OFF_TO_REF;
            }
            else
            {
                t_Mul = 1;
                t_Off = 0;
            }

            // Combined, y = t_Mul * (x - c_Off) / c_Mul + t_Off. For example, c_Mul 1, c_Off 0,
            // t_Mul 2 and t_Off 3 give y = 2x + 3.
            MultiplierToRef = t_Mul / c_Mul;
            OffsetToRef = t_Off - t_Mul * c_Off / c_Mul;
        }
        /// <summary>
        /// Scales only the multiplier, so the offset still applies after scaling: y = x * M *
        /// factor + O. Calling it twice compounds the factors.
        /// </summary>
        public void PostScaling(double factor)
        {
            MultiplierToRef *= factor;
            _EnablePostScaling = true;
        }
        public override string ToString()
        {
            return "AscentUnitConversion: " + 
                this._CvtType + "  (Mul=" + this.MultiplierToRef.ToString() + "  Offset=" + this.OffsetToRef.ToString() + ")";
        }
        
        /// <summary>
        /// Reports true only when the map is exactly the identity. Assigning true resets it to the
        /// identity, and assigning false changes nothing.
        /// </summary>
        public bool isNoConvert
        {
            get
            {
                if (MultiplierToRef == 1 && OffsetToRef == 0) 
                    return true;
                return false;
            }
            set {
                if (value == true)
                {
                    MultiplierToRef = 1;
                    OffsetToRef = 0;
                }               
            }
        }

        /// <summary>
        /// The narrowing overloads compute in double and then cast. Integer targets truncate toward
        /// zero, so 2.7 becomes 2.
        /// </summary>
        public void cvt(ref float x)
        {
            x = (float)(x * MultiplierToRef + OffsetToRef);
        }
        public void cvt(ref short x)
        {
            x = (short)(x * MultiplierToRef + OffsetToRef);
        }
        public void cvt(ref int x)
        {
            x = (int)(x * MultiplierToRef + OffsetToRef);
        }
        public void cvt(ref ushort x)
        {
            x = (ushort)(x * MultiplierToRef + OffsetToRef);
        }
        public void cvt(ref uint x)
        {
            x = (uint)(x * MultiplierToRef + OffsetToRef);
        }
        public void cvt(ref long x)
        {
            x = (long)(x * MultiplierToRef + OffsetToRef);
        }
        public void cvt(ref double x)
        {
            x = (double)(x * MultiplierToRef + OffsetToRef);
        }
        public void cvt(ref byte x)
        {
            x = (byte)(x * MultiplierToRef + OffsetToRef);
        }
        /// <summary>
        /// A null value stays null. Otherwise the lifted arithmetic converts it.
        /// </summary>
        public void cvt(ref double? x)
        {
            if (x != null)
                x = x * MultiplierToRef + OffsetToRef;
        }
        /// <summary>
        /// The array overloads rewrite the caller's array element by element. The ref only lets the
        /// caller pass its variable; it is never reassigned.
        /// </summary>
        public void cvt(ref float[] x)
        {
            for (int i = 0; i < x.Length; i++)
                x[i] = (float)(x[i] * MultiplierToRef + OffsetToRef);
        }
        public void cvt(ref short[] x)
        {
            for (int i = 0; i < x.Length; i++)
                x[i] = (short)(x[i] * MultiplierToRef + OffsetToRef);
        }
        public void cvt(ref int[] x)
        {
            for (int i = 0; i < x.Length; i++)
                x[i] = (int)(x[i] * MultiplierToRef + OffsetToRef);
        }
        public void cvt(ref long[] x)
        {
            for (int i = 0; i < x.Length; i++)
                x[i] = (long)(x[i] * MultiplierToRef + OffsetToRef);
        }
        public void cvt(ref double[] x)
        {
            for (int i = 0; i < x.Length; i++)
                x[i] = (double)(x[i] * MultiplierToRef + OffsetToRef);
        }
        /// <summary>
        /// Leaves src unchanged and writes the converted values into a new array of the same
        /// length.
        /// </summary>
        public void cvt(double[] src, out double[] dst)
        {
            int i;
            int l = src.Length;
            dst = new double[l];
            for (i = 0; i < l; i++)
                dst[i] = (double)(src[i] * MultiplierToRef + OffsetToRef);
        }
        public void cvt(ref byte[] x)
        {
            for (int i = 0; i < x.Length; i++)
                x[i] = (byte)(x[i] * MultiplierToRef + OffsetToRef);
        }
    }

    public class AscentDALHelper : AscentDALCore
    {
        /// <summary>
        /// Establish connection with connection string
        /// </summary>
        public AscentDALHelper(string connectionString, bool isConnectionString) : base(connectionString, isConnectionString)
        {
        }
        /// <summary>
        /// Establish connection with complete path to database file
        /// </summary>
        public AscentDALHelper(string dbFile) : base(dbFile)
        {
        }
        /// <summary>
        /// Establish connection with complete path, username and password
        /// </summary>
        public AscentDALHelper(string dbFile, string username, string password) : base(dbFile, username, password)
        {
        }

        /// <summary>
        /// Loads the reference unit under the lock when needed, then classifies it by its
        /// RU_TYPE_CODE. A null input gives Unknown.
        /// </summary>
        protected SensorRefType GetRefType(ENG_UNIT_TYPE eType)
        {
            if (eType != null)
            {
                if (!eType.REF_UNIT_TYPEReference.IsLoaded)
                {
                    LockGet();
                    eType.REF_UNIT_TYPEReference.Load();
                    LockRelease();
                }

                return GetRefType(eType.REF_UNIT_TYPE);
            }
            return SensorRefType.Unknown;
        }
        protected SensorRefType GetRefType(REF_UNIT_TYPE rType)
        {
            if (rType != null)
                return GetRefType(rType.RU_TYPE_CODE);
            return SensorRefType.Unknown;
        }
        /// <summary>
        /// Only these four codes are classified; every other code gives Unknown.
        /// </summary>
        protected static SensorRefType GetRefType(int ruCode)
        {
            switch (ruCode)
            {
                case 21:
                    return SensorRefType.Acceleration;
                case 16:
                    return SensorRefType.Velocity;
                case 10:
                    return SensorRefType.Displacement;
                case 55:
                    return SensorRefType.Current;
                default:
                    break;
            }
            return SensorRefType.Unknown;
        }

        /// <summary>
        /// Returns the smallest FMAX_CODE for the serial number whose RATE_IN_HZ is at least the
        /// truncated fmax, or 0 when none qualifies. For example, fmax 999.9 searches for rates of
        /// 999 or more.
        /// </summary>
        public ushort IndexFMax(double fmax, int sn)
        {
            int key = (int)(fmax);
            LockGet();
            var smx = _DAL.FMAX_IN_VB.Where(x => x.VB_SERIAL_NUMBER == sn && x.RATE_IN_HZ >= key).OrderBy(x => x.FMAX_CODE).FirstOrDefault();
            LockRelease();
            if (smx != null)
                return (ushort)(smx.FMAX_CODE);
            return 0;
        }
        /// <summary>
        /// Considers only rows with IS_SIXPACK equal to "F" and returns the lowest DMAX_INDEX whose
        /// DMAX_HZ reaches the truncated dmax, or 0.
        /// </summary>
        public ushort IndexDMax(double dmax, int sn)
        {
            int key = (int)(dmax);            
            LockGet();
            
            var smx = DAL.DMAX_IN_VB.Where(x => x.VB_SERIAL_NUMBER == sn && x.DMAX_HZ >= key && x.IS_SIXPACK == "F").OrderBy(x => x.DMAX_INDEX).FirstOrDefault();
            LockRelease();
            if (smx != null)
                return (ushort)(smx.DMAX_INDEX);
            return 0;            
        }

        /// <summary>
        /// The search is limited to rows under the given dmaxIndex. It returns DMIN_INDEX from the
        /// first row whose DMIN_HZ reaches the truncated dmin, or 0.
        /// </summary>
        public ushort IndexDMin(double dmin, int dmaxIndex, int sn)
        {
            int key = (int)(dmin);
            LockGet();
            var smx = _DAL.DMIN_IN_VB.Where(x => x.VB_SERIAL_NUMBER == sn && x.DMAX_INDEX == dmaxIndex && x.DMIN_HZ >= key).OrderBy(x => x.DMAX_INDEX).FirstOrDefault();
            LockRelease();
            if (smx != null)
                return (ushort)(smx.DMIN_INDEX);
            return 0;
        }


        /// <summary>
        /// Within dmaxIndex, compares the truncated request against FMAX_CODE and returns that
        /// row's DFMAX_INDEX, or 0 when nothing matches.
        /// </summary>
        public ushort IndexDFMax(double dfmin, int dmaxIndex, int sn)
        {
            int key = (int)(dfmin);
            LockGet();
            var smx = _DAL.DFMAX_IN_VB.Where(x => x.VB_SERIAL_NUMBER == sn && x.DMAX_INDEX == dmaxIndex && x.FMAX_CODE >= key).OrderBy(x => x.DMAX_INDEX).FirstOrDefault();
            LockRelease();
            if (smx != null)
                return (ushort)(smx.DFMAX_INDEX);
            return 0;
        }
        /// <summary>
        /// Converts a sample count to lines by dividing by 2.56. For example, 2048 samples give 800
        /// lines, and the smallest FFT_SIZE_CODE with at least that many lines is returned.
        /// </summary>
        public ushort IndexSample(int sample, int sn)
        {
            int key = (int)(sample / 2.56);
            LockGet();
            var smx = _DAL.FFT_SIZE_IN_VB.Where(x => x.VB_SERIAL_NUMBER == sn && x.LINES >= key).OrderBy(x => x.FFT_SIZE_CODE).FirstOrDefault();
            LockRelease();
            if (smx != null)
                return (ushort)(smx.FFT_SIZE_CODE);
            return 0;
        }
        /// <summary>
        /// The reverse of IndexFMax: returns the RATE_IN_HZ stored for the exact code, or 0 when
        /// the code is unknown.
        /// </summary>
        public double FMaxFromIndex(ushort fmaxIndex, int sn)
        {
            int key = fmaxIndex;
            LockGet();
            var fmx = _DAL.FMAX_IN_VB.Where(x => x.VB_SERIAL_NUMBER == sn && x.FMAX_CODE == key).OrderBy(x => x.FMAX_CODE).FirstOrDefault();
            LockRelease();
            if (fmx != null)
                return (double)fmx.RATE_IN_HZ;
            return 0;
        }
        /// <summary>
        /// Returns the FMAX_CODE column of the matching DFMAX row as the rate, or 0 when no row
        /// matches.
        /// </summary>
        public double DFMaxFromIndex(ushort fmaxIndex, int dmaxIndex, int sn)
        {
            int key = fmaxIndex;
            LockGet();
            var fmx = _DAL.DFMAX_IN_VB.Where(x => x.VB_SERIAL_NUMBER == sn && x.DMAX_INDEX == dmaxIndex && x.DFMAX_INDEX == key).OrderBy(x => x.FMAX_CODE).FirstOrDefault();
            LockRelease();
            if (fmx != null)
                return (double)fmx.FMAX_CODE;
            return 0;
        }        

        /// <summary>
        /// Getting data type from Display Mode
        /// </summary>
        public static DataTypes GetDataType(int displayMode, ref int expectedData)
        {
            // expectedData is incremented only for the six recognised modes, so a caller can count
            // the data blocks it should receive. Any other mode returns NONE and leaves the count
            // unchanged.
            switch (displayMode)
            {
                case 0x01:
                    expectedData++;
                    return DataTypes.Spectrum;
                case 0x10:
                    expectedData++;
                    return DataTypes.HighSpectrum;
                case 0x02:
                    expectedData++;
                    return DataTypes.Time;
                case 0x20:
                    expectedData++;
                    return DataTypes.HighTime;
                case 0x100:
                    expectedData++;
                    return DataTypes.DSpectrum;
                case 0x200:
                    expectedData++;
                    return DataTypes.DTime;
                default:
                    break;
            }
            return DataTypes.NONE;
        }
        /// <summary>
        /// Getting Alarm type from integer
        /// </summary>
        public static AlarmType GetAlarmType(int i)
        {
            // Severity codes fall into bands: 0 is OK, 1 to 4 Warning, 5 to 7 Alert, 8 to 10
            // Danger and 11 Inoperative. Anything else is NONE.
            switch (i)
            {
                case 0:
                    return AlarmType.OK;
                case 1:
                case 2:
                case 3:
                case 4:
                    return AlarmType.Warning;
                case 5:
                case 6:
                case 7:
                    return AlarmType.Alert;
                case 8:
                case 9:
                case 10:
                    return AlarmType.Danger;
                case 11:
                    return AlarmType.Inoperative;
                default:
                    break;
            }
            return AlarmType.NONE;
        }

        /// <summary>
        /// Get tach number from tachID
        /// </summary>
        public int GetTachNumber(int? tachID)
        {
            // Gives 0 both for a null id and for an id with no ONLINE_TACH row.
            if (tachID != null)
            {
                LockGet();
                var trpm = DAL.ONLINE_TACH.Where(x => x.ONLINE_TACH_ID == tachID.Value).FirstOrDefault();
                LockRelease();
                if (trpm != null)
                    return trpm.TACH_NUMBER.Value;
            }
            return 0;
        }
        public bool GetTachKeyPhaserType(int? tachID)
        {
            if (tachID != null)
            {
                LockGet();
                var trpm = DAL.ONLINE_TACH.Where(x => x.ONLINE_TACH_ID == tachID.Value).FirstOrDefault();
                LockRelease();
                if (trpm != null)
                    return AscentDALLocateHelper.CheckBool(trpm.KEY_PHASOR_MODE);
            }
            return false;
        }
        
        /// <summary>
        /// Loads both reference units under the lock when needed and defers to the static overload.
        /// It returns 0 if either unit is null.
        /// </summary>
        public byte GetIntergation(ENG_UNIT_TYPE sensorEng, ENG_UNIT_TYPE schEng)
        {
            if (sensorEng != null && schEng != null)
            {
                if (!sensorEng.REF_UNIT_TYPEReference.IsLoaded)
                {
                    LockGet();
                    sensorEng.REF_UNIT_TYPEReference.Load();
                    LockRelease();
                }
                if (!schEng.REF_UNIT_TYPEReference.IsLoaded)
                {
                    LockGet();
                    schEng.REF_UNIT_TYPEReference.Load();
                    LockRelease();
                }
                return GetIntergation(sensorEng.REF_UNIT_TYPE, schEng.REF_UNIT_TYPE);
            }
            return 0;
        }
        public byte GetIntergation(ENG_UNIT_TYPE sensorEng, REF_UNIT_TYPE psEng)
        {
            if (sensorEng != null && psEng != null)
            {
                if (!sensorEng.REF_UNIT_TYPEReference.IsLoaded)
                {
                    LockGet();
                    sensorEng.REF_UNIT_TYPEReference.Load();
                    LockRelease();
                }
                return GetIntergation(sensorEng.REF_UNIT_TYPE, psEng);
            }
            return 0;
        }
        
        /// <summary>
        /// Returns the distance between the two SensorRefType values. It is 0 when either side is
        /// null, Unknown or Current. A negative distance wraps when cast to byte, so -1 becomes
        /// 255.
        /// </summary>
        public static byte GetIntergation(REF_UNIT_TYPE sensorEng, REF_UNIT_TYPE psEng)
        {           
            if (sensorEng != null && psEng != null)
            {
                SensorRefType srt = GetRefType(sensorEng.RU_TYPE_CODE);
                SensorRefType psrt = GetRefType(psEng.RU_TYPE_CODE);
                if (srt != SensorRefType.Unknown && psrt != SensorRefType.Unknown && srt != SensorRefType.Current && psrt != SensorRefType.Current)
                    return (byte)(psrt - srt);
            }
            return 0;
        }

        /// <summary>
        /// Estimates the acquisition time in seconds as (1 + (averages - 1) * (1 - overlap)) * N /
        /// (2.56 * fmax). The sample count N comes from NUMBER_OF_SAMPLES, or else from FFT_SIZE *
        /// 2.56. Worked example: N 1024, fmax 1000, 4 averages and 50% overlap give 2.5 * 0.4 = 1.0
        /// s.
        /// </summary>
        public static double GetPSetTime(PARAMSET pset, double fmax, double RPM)
        {
            double totalTime = 0;

            int N = -1;
            if (pset.NUMBER_OF_SAMPLES != null)
                N = pset.NUMBER_OF_SAMPLES.Value;
            if (N == -1 && pset.FFT_SIZE != null)
                N = (int)(pset.FFT_SIZE.Value * 2.56);

            // When no overlap percentage is stored, overlap defaults to 1, which zeroes the
            // averaging term and leaves a single block's time.
            double overlap = 1;
            if (pset.AVE_OVERLAP_PCT != null)
                overlap = pset.AVE_OVERLAP_PCT.Value / 100.0;

            double averageCount = 1;
            if (pset.NUM_OF_AVERAGES != null)
                averageCount = pset.NUM_OF_AVERAGES.Value;

            if (pset.DISPLAY_MODE.Value == 2 || pset.DISPLAY_MODE.Value == 512)
                overlap = 1;     /* force to no overlap */

            totalTime += (1 + (averageCount - 1) * (1 - overlap)) * N / (2.56 * fmax);

            return totalTime;
        }
        public static double GetFMinTime(PARAMSET pset, double fmax, double RPM)
        {
            // Scales the parameter-set time by MIN_IN_HZ_OR_ORD / fmax when a minimum is stored.
            // For example, 1.0 s with a minimum of 10 and fmax 1000 gives 0.01 s.
            double totalTime = GetPSetTime(pset, fmax, RPM);
            
            if (pset.MIN_IN_HZ_OR_ORD != null)
            {
                double minSignalFreq = (double)pset.MIN_IN_HZ_OR_ORD / fmax;
                totalTime *= minSignalFreq;
            }
            return totalTime;
        }

        /// <summary>
        /// Fixed bytes appended after the caller's data before hashing.
        /// </summary>
        private static byte[] SPlea = Encoding.UTF8.GetBytes("SIGNING_SALT_PLACEHOLDER");
        /// <summary>
        /// Concatenates data, addinfo and the fixed bytes in that order, and returns their 20-byte
        /// SHA-1 hash. Changing the order or the fixed bytes changes every signature.
        /// </summary>
        public static byte[] vbKeySigning(byte[] data, byte[] addinfo)
        {            
            List<byte> alldata = new List<byte>();
            alldata.AddRange(data);
            alldata.AddRange(addinfo);
            alldata.AddRange(SPlea);

            SHA1CryptoServiceProvider shacp = new SHA1CryptoServiceProvider();
            return shacp.ComputeHash(alldata.ToArray());
        }

        //
        // Construction method to transform data array(byte) to double[]
        //
        public static double[] CvtToDouble(byte[] data, bool complex)
        {
            double[] d;
            
            // Each value is a 4-byte single-precision float. Trailing bytes beyond a multiple of 4
            // are ignored.
            int SIZE = data.Length / 4;
            int i = 0;
            
            // Complex data stores all real parts in the first half and all imaginary parts in the
            // second half. For 16 bytes there are two values, with reals at offsets 0 and 4 and
            // imaginaries at 8 and 12. Each output is the magnitude sqrt(x² + y²).
            if (complex)
            {
                SIZE /= 2;
                d = new double[SIZE];
                
                int j = SIZE*4;
                double x, y;            //To hold real and imaginary part;

                for (i = 0;i < SIZE;i++)
                {
                    x = BitConverter.ToSingle(data, i * 4);
                    y = BitConverter.ToSingle(data, j);
                    j += 4;
                    d[i] = Math.Sqrt(x * x + y * y);
                }
            }
            else
            {
                d = new double[SIZE];
                for (i = 0; i < SIZE; i++)
                    d[i] = BitConverter.ToSingle(data, i * 4);
            }

            return d;
        }

        /// <summary>
        /// Joins the values with commas using each value's default ToString formatting; an empty
        /// array gives an empty string.
        /// </summary>
        public static string CvtToString(double[] data)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < data.Length; i++)
            {
                if (i != 0) sb.Append(",");
                sb.Append(data[i].ToString());
            }
            return sb.ToString();
        }

        public static double CalculateOverall(double[] data, WINDOW_TYPE win, bool waveform)
        {
            // The factor is 0.5 by default and is taken from the window's PF_MULTIPLIER only for
            // spectra. Waveforms always keep 0.5 before the whole array range is passed to RMS.
            double pf = 0.5;
            if (!waveform && win != null && win.PF_MULTIPLIER != null)
                pf = win.PF_MULTIPLIER.Value;

            return AscentDALSignal.RMS(data, 0, data.Length - 1, pf, waveform);
        }

        /// <summary>
        /// Any exception during construction, including a failed query, is swallowed and reported
        /// as a null return, so callers must check for null.
        /// </summary>
        public AscentUnitConversion UnitConversion(int currentTypeCode, int targetTypeCode)
        {
            try
            {
                return new AscentUnitConversion(this, currentTypeCode, targetTypeCode);
            }
            catch
            {
            }
            return null;
        }
        public AscentUnitConversion UnitConversion(ENG_UNIT_TYPE current, ENG_UNIT_TYPE target)
        {
            try
            {
                return new AscentUnitConversion(current, target);
            }
            catch
            {
            }
            return null;
        }

        public static readonly double Root2 = Math.Sqrt(2);
        public static readonly double InvRoot2 = 1 / Math.Sqrt(2);

        /// <summary>
        /// Returns the factor between post-processing types 1, 2 and 3; each pair's two directions
        /// are reciprocals. For example, 1 to 3 gives 2√2 and 3 to 1 gives 1/(2√2). Equal types and
        /// any unlisted pair give 1.
        /// </summary>
        public double PostScaleConversion(int currentPostType, int targetPostType)
        {
            double fc = 1;

            if (currentPostType == targetPostType)
                return fc;

            switch (currentPostType)
            {
                case 1: //file "vol" , (sound pressure), 
                    switch (targetPostType)
                    {
                        case 2: return Root2; //display "pres"
                        case 3: return Root2 * 2;   //display "HP"
                    }
                    break;
                case 2: //file "pres", display "vol"
                    switch (targetPostType)
                    {
                        case 1: return InvRoot2;
                        case 3: return 2;
                    }
                    break;
                case 3: //file "hp", display "vol"
                    switch (targetPostType)
                    {
                        case 1: return InvRoot2 / 2;
                        case 2: return 0.5;
                    }
                    break;
            }
            return fc;
        }
       
    }

    public static class MiscDBConsts
    {
        /// <summary>
        /// This is a public static field that is not readonly, so any code can reassign it at run
        /// time.
        /// </summary>
        public static int DEFAULT_SITE = 159863562;
    }
}
