using System;
using System.Collections.Generic;
using Telveria.Common.INI;
using Telveria.Protocol.vbServer;
using TrafficType = Telveria.Protocol.vbServer.vbServerTrafficType;

namespace vbServer.SeverCode.TrafficMonitoring
{
    /// <summary>
    /// This class contains data monitoring between each vbServer step
    /// </summary>
    public class TrafficMonitoring
    {
        #region - internal function & Class -

        /// <summary>
        /// (xmlini) ini file directory
        /// </summary>
        private XmlIni _INI = null;

        private DateTime _LastINISave = DateTime.Now;

        /// <summary>
        /// Save the ini file when an hour has passed since the last save.
        /// </summary>
        private void Check()
        {
            if ((DateTime.Now - _LastINISave).TotalHours >= 1.0)
            {
                _INI.Save();
                _LastINISave = DateTime.Now;
            }
        }

        #endregion
        #region - constructor -

        /// <summary>
        /// create traffic monitoring array
        /// </summary>
        /// <param name="ini"></param>
        public TrafficMonitoring(XmlIni ini)
        {
            //create from start
            _INI = ini;

            for (TrafficType t = TrafficType.Today; t <= TrafficType.SinceStart; t++)
            {
                TrafficList.Add(new TrafficMonitoringItem(t, ini[t.ToString()]));
            }
        }

        #endregion

        public override string ToString()
        {
            return "TrafficMonitoring: " + TrafficList.Count + " items";
        }

        #region - public function -

        List<TrafficMonitoringItem> TrafficList = new List<TrafficMonitoringItem>();
        /// <summary>
        /// get item by the type
        /// </summary>
        public TrafficMonitoringItem this[TrafficType type]
        {
            get
            {
                int i;
                int n = TrafficList.Count;
                for (i = 0; i < n; i++)
                {
                    if (TrafficList[i].TrafficType == type)
                        return TrafficList[i];
                }
                return null;
            }
        }

        /// <summary>
        /// Update monitoring value with directory
        /// </summary>
        public void Update(bool ascentConnection, long dataIn, long dataOut)
        {
            DateTime ntime = DateTime.Now;

            int i;
            int n = TrafficList.Count;
            for (i = 0; i < n; i++)
            {
                TrafficList[i].Update(ntime, ascentConnection, dataIn, dataOut);
            }
            Check();
        }

        #endregion
    }

    /// <summary>
    /// item for traffic monitoring
    /// </summary>
    public class TrafficMonitoringItem
    {
        #region - private valiables -

        /// <summary>
        /// (xmlini) ini file directory
        /// </summary>
        MyXmlNode baseNode = null;

        TrafficType _Type;
        /// <summary>
        /// Calculated start date
        /// </summary>
        DateTime _StartingDate = InvalidDate;
        /// <summary>
        /// Start date used when no start date was loaded
        /// </summary>
        static DateTime InvalidDate = new DateTime(2000, 1, 1);

        /// <summary>
        /// Ascent -> vbServer byte count
        /// </summary>
        long _AscentTovbServer = 0;
        /// <summary>
        /// vbServer -> Ascent byte count
        /// </summary>
        long _vbServerToAscent = 0;
        /// <summary>
        /// Remote Comms -> vbX byte count
        /// </summary>
        long _vbXTovbServer = 0;
        /// <summary>
        /// vbX -> Remote Comms byte count
        /// </summary>
        long _vbServerTovbX = 0;

        #endregion
        #region - constructors -

        /// <summary>
        /// create with tyoe only, don't save
        /// </summary>
        public TrafficMonitoringItem(TrafficType type)
        {
            baseNode = null;
            _Type = type;
        }
        /// <summary>
        /// create by loading traffic monitoring data
        /// </summary>
        public TrafficMonitoringItem(TrafficType type, MyXmlNode ini)
        {
            baseNode = ini;
            _Type = type;

            //get date
            if (_Type != TrafficType.SinceStart)
            {
                try { _StartingDate = DateTime.Parse(baseNode["StartDate"].Value); }
                catch { }
            }

            // get trafic data:
            try { _AscentTovbServer = baseNode["AscentTovbServer"].LongValue; }
            catch { }
            try { _vbServerToAscent = baseNode["vbServerToAscent"].LongValue; }
            catch { }
            try { _vbXTovbServer = baseNode["vbXTovbServer"].LongValue; }
            catch { }
            try { _vbServerTovbX = baseNode["vbServerTovbX"].LongValue; }
            catch { }


            //check date
            Check(DateTime.Now); ;
        }

        #endregion
        public override string ToString()
        {
            return "TrafficMonitoringItem: " + _Type + " (" + this.Total + ") {" + DateTitle + ")";
        }

        #region - getter -

        /// <summary>
        /// get only traffic type
        /// </summary>
        public TrafficType TrafficType { get { return _Type; } }

        /// <summary>
        /// long date title string for monitoring page
        /// </summary>
        public string DateTitle
        {
            get
            {
                switch (_Type)
                {
                    case TrafficType.Today:
                        return "Today: " + _StartingDate.ToString("dd MMM yyyy");

                    case TrafficType.ThisMonth:
                        return "This Month: " + _StartingDate.ToString("MMMM yyyy");

                    case TrafficType.ThisYear:
                        return "This Year: " + _StartingDate.ToString("yyyy");

                    case TrafficType.SinceStart:
                        return "Since Start: " + _StartingDate.ToString("yyyy/MM/dd HH:mm:ss");

                    case TrafficType.Total:
                    default:
                        return "Total: " + _StartingDate.ToString("yyyy/MM/dd");
                }
            }
        }


        /// <summary>
        /// (string) ascent -> vbserver packet
        /// </summary>
        public string AscentTovbServer { get { return ConvertToString(_AscentTovbServer); } }

        /// <summary>
        /// (string) mobile vbserver -> ascent packet
        /// </summary>
        public string vbServerToAscent { get { return ConvertToString(_vbServerToAscent); } }

        /// <summary>
        /// (string) remote comms. client -> vbX program
        /// </summary>
        public string vbXTovbServer { get { return ConvertToString(_vbXTovbServer); } }

        /// <summary>
        /// (string) vbX program -> remote comms. client
        /// </summary>
        public string vbServerTovbX { get { return ConvertToString(_vbServerTovbX); } }

        /// <summary>
        /// ascent -> vbserver + mobile vbserver -> ascent
        /// </summary>
        public string Ascent { get { return ConvertToString(_AscentTovbServer + _vbServerToAscent); } }

        /// <summary>
        /// remote comms. client -> vbserver + mobile vbserver -> remote comms. client
        /// </summary>
        public string vbX { get { return ConvertToString(_vbXTovbServer + _vbServerTovbX); } }

        /// <summary>
        /// (string) total of above
        /// </summary>
        public string Total { get { return ConvertToString(_AscentTovbServer + _vbServerToAscent + _vbXTovbServer + _vbServerTovbX); } }


        public long TotalValue { get { return _AscentTovbServer + _vbServerToAscent + _vbXTovbServer + _vbServerTovbX; } }

        /// <summary>
        /// convert traffic bytes to the readble string
        /// </summary>
        /// <param name="size">size in bytes</param>
        /// <returns>string</returns>
        public static string ConvertToString(long size)
        {
            if (size <= 0) return "0 bytes";
            if (size <= 2000) return size + " bytes";
            if (size <= 2000000)
            {
                double kBytes = size / 1000.0;
                return kBytes.ToString("F1") + " kbytes";
            }
            if (size <= 2000000000)
            {
                double MBytes = size / 1000000.0;
                return MBytes.ToString("F1") + " Mbytes";
            }
            double GBytes = size / 1000000000.0;
            return GBytes.ToString("F1") + " Gbytes";
        }
        #endregion

        #region - internal function -
        void Store()
        {
            if (baseNode == null) return; //if there is not ini file, don't bother data monitoring

            baseNode["StartDate"].Value = _StartingDate.ToString();
            baseNode["AscentTovbServer"].LongValue = _AscentTovbServer;
            baseNode["vbServerToAscent"].LongValue = _vbServerToAscent;
            baseNode["vbXTovbServer"].LongValue = _vbXTovbServer;
            baseNode["vbServerTovbX"].LongValue = _vbServerTovbX;
        }

        void Check(DateTime ntime)
        {
            if (baseNode == null) return; //if there is not ini file, don't bother data monitoring

            // check corect month/day/year
            bool saveChange = false;

            if (_StartingDate.CompareTo(InvalidDate) == 0)
            {
                saveChange = true;
            }
            else
            {
                switch (_Type)
                {
                    case TrafficType.Today:
                        if (ntime.Date != _StartingDate.Date) saveChange = true;
                        break;

                    case TrafficType.ThisMonth:
                        if (ntime.Month != _StartingDate.Month || ntime.Year != _StartingDate.Year) saveChange = true;
                        break;

                    case TrafficType.ThisYear:
                        if (ntime.Year != _StartingDate.Year) saveChange = true;
                        break;
                }
            }

            // reset starong data if dater/loging setting was changed
            if (saveChange)
            {
                switch (_Type)
                {
                    case TrafficType.Today:
                        _StartingDate = new DateTime(ntime.Year, ntime.Month, ntime.Day);
                        break;

                    case TrafficType.ThisMonth:
                        _StartingDate = new DateTime(ntime.Year, ntime.Month, 1);
                        break;

                    case TrafficType.ThisYear:
                        _StartingDate = new DateTime(ntime.Year, 1, 1);
                        break;

                    case TrafficType.Total:
                    case TrafficType.SinceStart:
                        _StartingDate = ntime;
                        break;
                }

                _AscentTovbServer = 0;
                _vbServerToAscent = 0;
                _vbXTovbServer = 0;
                _vbServerTovbX = 0;

                Store(); //save at when date is changed
            }
        }

        #endregion

        #region - external function -

        /// <summary>
        /// Get monitoring value as packet
        /// </summary>
        public vbServerTrafficInfo GetPacket
        {
            get
            {
                return new vbServerTrafficInfo()
                {
                    TrafficType = _Type,
                    StartDate = _StartingDate.ToUniversalTime().ToString("yyyy-MM-dd HH:mm:ss"), //Easy To Pacet parse
                    AscentToServer = _AscentTovbServer,
                    ServerToAscent = _vbServerToAscent,
                    vbXToServer = _vbXTovbServer,
                    ServerTovbX = _vbServerTovbX
                };
            }
        }

        /// <summary>
        /// Update monitoring value with packet
        /// </summary>
        /// <param name="tInfo"></param>
        public void SetPacket(vbServerTrafficInfo tInfo)
        {
            _Type = tInfo.TrafficType;
            _StartingDate = DateTime.Parse(tInfo.StartDate).ToLocalTime(); //UTC To Packet send
            _AscentTovbServer = tInfo.AscentToServer;
            _vbServerToAscent = tInfo.ServerToAscent;
            _vbXTovbServer = tInfo.vbXToServer;
            _vbServerTovbX = tInfo.ServerTovbX;
        }

        /// <summary>
        /// Update monitoring value with directory
        /// </summary>
        public void Update(DateTime ntime, bool ascentConnection, long dataIn, long dataOut)
        {
            Check(ntime); //check today/monty/year

            if (ascentConnection)
            {
                _AscentTovbServer += dataIn;
                _vbServerToAscent += dataOut;
            }
            else
            {
                _vbXTovbServer += dataIn;
                _vbServerTovbX += dataOut;
            }
            Store(); //save when data is changed
        }

        #endregion
    }
}
