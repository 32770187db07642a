using System;
using System.Collections.Generic;

namespace Telveria.Ascent.DBDAL.Common.Model
{
    /// <summary>
    /// 测量组/Measure Set
    /// </summary>
    public class ParamSet
    {
        public int PSDBSite { get; set; }//DSID
        public int PSDBID { get; set; }//DBID
        public int PSTypeCode { get; set; }//TYPE
        public string Name { get; set; }//NAME
        public PSParamType PARAM_TYPE { get; set; }//PARAM_TYPE SMALLINT NOT NULL,-----> 
        public int? DATA_TYPE { get; set; }//DATA_TYPE SMALLINT NOT NULL DEFAULT 0,
        public int DisplayMode
        {
            get;
            set;
        }

        public List<DisplayMode> DisplayModels
        {
            get
            {
                List<Telveria.Ascent.DBDAL.Common.Model.DisplayMode> models = new List<Telveria.Ascent.DBDAL.Common.Model.DisplayMode>();
                if ((this.DisplayMode & (int)Telveria.Ascent.DBDAL.Common.Model.DisplayMode.Spectrum) != 0)
                {
                    models.Add(Telveria.Ascent.DBDAL.Common.Model.DisplayMode.Spectrum);
                }
                if ((this.DisplayMode & (int)Telveria.Ascent.DBDAL.Common.Model.DisplayMode.Waveform) != 0)
                {
                    models.Add(Telveria.Ascent.DBDAL.Common.Model.DisplayMode.Waveform);
                }
                if ((this.DisplayMode & (int)Telveria.Ascent.DBDAL.Common.Model.DisplayMode.DemodSpectrum) != 0)
                {
                    models.Add(Telveria.Ascent.DBDAL.Common.Model.DisplayMode.DemodSpectrum);
                }
                if ((this.DisplayMode & (int)Telveria.Ascent.DBDAL.Common.Model.DisplayMode.DemodWaveform) != 0)
                {
                    models.Add(Telveria.Ascent.DBDAL.Common.Model.DisplayMode.DemodWaveform);
                }
                if ((this.DisplayMode & (int)Telveria.Ascent.DBDAL.Common.Model.DisplayMode.HighFreqSpectrum) != 0)
                {
                    models.Add(Telveria.Ascent.DBDAL.Common.Model.DisplayMode.HighFreqSpectrum);
                }
                if ((this.DisplayMode & (int)Telveria.Ascent.DBDAL.Common.Model.DisplayMode.HighFreqWaveform) != 0)
                {
                    models.Add(Telveria.Ascent.DBDAL.Common.Model.DisplayMode.HighFreqWaveform);
                }

                return models;
            }
        }

        /// <summary>
        /// PARAM_FFT
        /// WT@TypeCode
        /// TYPE_NAME
        /// </summary>
        public WindowType WindowType { set; get; }

        /// <summary>
        /// PARAM_FFT
        /// </summary>
        public AVEWeightType AVEWeightType { get; set; }

        /// <summary>
        /// PARAM_FFT
        /// </summary>
        public bool FREQ_OR_ORDER { get; set; }
        public Nullable<double> MIN_IN_HZ_OR_ORD { get; set; }//Double DEFAULT 0.05 NOT NULL,	
        public Nullable<double> MAX_IN_HZ_OR_ORD { get; set; }//MAX_IN_HZ_OR_ORD DOUBLE PRECISION DEFAULT 1.5 NOT NULL,
        public Nullable<double> DURATION_MS { get; set; }//DURATION_MS Double DEFAULT 100.0 NOT NULL,
        public RefUnitType RU_TYPE_CODE { get; set; }//RU_TYPE_CODE SMALLINT DEFAULT 10 NOT NULL, 16,10

        public Nullable<int> FFT_SIZE { get; set; }//FFT_SIZE INTEGER NOT NULL,
        public Nullable<int> NUMBER_OF_SAMPLES { get; set; }//NUMBER_OF_SAMPLES INTEGER NOT NULL,

        public Nullable<bool> STORED_DOMAIN { get; set; }//STORED_DOMAIN BOOLEAN NOT NULL,
        public Nullable<bool> VIEWED_DOMAIN { get; set; }//VIEWED_DOMAIN BOOLEAN NOT NULL,
        public Nullable<bool> COMPLEX { get; set; }//COMPLEX BOOLEAN NOT NULL,

        public Nullable<double> AVE_OVERLAP_PCT { get; set; }//AVE_OVERLAP_PCT DOUBLE PRECISION DEFAULT 0.75 NOT NULL,
        public Nullable<int> NUM_OF_AVERAGES { get; set; }//NUM_OF_AVERAGES INTEGER NOT NULL,
        public Nullable<bool> DEMOD { get; set; }//DEMOD BOOLEAN NOT NULL,
        public Nullable<int> DMIN_HZ { get; set; }//DMIN_HZ INTEGER NOT NULL,
        public Nullable<int> DMAX_HZ { get; set; }//DMAX_HZ INTEGER DEFAULT 0,
        public Nullable<bool> RECORD_PHASE_DATA { get; set; }//RECORD_PHASE_DATA BOOLEAN NOT NULL,

        public Nullable<double> NUMBER_OF_ORDERS { get; set; }//NUMBER_OF_ORDERS DOUBLE PRECISION NOT NULL,

        public Nullable<bool> ORDER_TRACKED { get; set; }//ORDER_TRACKED BOOLEAN DEFAULT 'F' NOT NULL,

        public string MASTER_ID { get; set; }//MASTER_ID CHAR(36)
        public Nullable<int> MASTER_SLAVE_TYPE { get; set; }//MASTER_SLAVE_TYPE NUMERIC(5) DEFAULT 0 NOT NULL,
    }
}
