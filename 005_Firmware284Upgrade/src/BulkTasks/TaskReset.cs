/*
 * Resets one instrument as a bulk task and then checks that it answers again, choosing the handler
 * by the unit's major type. For Online, Ranger Station and Ranger units the work runs in two
 * phases across separate ProcessPhase calls: Setup sends the reset and waits the number of seconds
 * the unit reports, then switches Phase to Read, and Read sends a device-ID request to confirm the
 * unit is back. Each phase retries through _RetryCount and returns false after a failure so the
 * caller calls again. The count goes back to 1 between the phases, so each phase gets five
 * attempts. Ranger and Ranger Station calls hold a lock keyed on the unit's address and port for
 * the whole call. ProcessPhase turns exceptions and unknown types into a finished task.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Collections.Generic;

using Telveria.Common;
using Telveria.Common.Network;
using Telveria.Protocol.VBus;
using Telveria.Protocol.VBPC;
using Telveria.Protocol.VNETS;
using Telveria.Device;

namespace Telveria.Device.BulkTasks
{
    /// <summary>
    /// Carries no data; it exists so Initialize has a list type to return.
    /// </summary>
    class ResetArgs
    {
        public override string ToString() { return "ResetArgs"; }
    };

    [BulkTask("Reset")]
    class TaskReset : BulkTask
    {
        //variables
        private List<ResetArgs> _ArgsList = null;
        /// <summary>
        /// Attempt number for the current phase, starting at 1. A null reply adds one, and a value
        /// above 5 makes the next call stop the task with an error.
        /// </summary>
        int _RetryCount = 1;

        /// <summary>
        /// Both constructors run Setup so the title is set; this one leaves _ArgsList null.
        /// </summary>
        public TaskReset()
        {
            Setup();
        }

        public TaskReset(List<ResetArgs> args)
        {
            _ArgsList = args;
            Setup();
        }

        //setup
        private void Setup()
        {
            TaskTitle = "Reset Instrument";
        }

        //overrides
        public override String ToString() { return "TaskReset: " + _Unit; }

        /// <summary>
        /// Maps major and minor type onto ProflashUnits in the same way as the abort task. Any
        /// major type not listed gives NONE.
        /// </summary>
        private ProflashUnits UnitType
        {
            get
            {
                switch (MajorType)
                {
                    case Common.Defines.InstrumentTypeMajor.Online:
                        {
                            switch (MinorType)
                            {
                                // The default label shares the Online13 case, so an Online unit
                                // with any other minor type maps to ProflashUnits.Online.
                                default:
                                case Common.Defines.InstrumentTypeMinor.Online13:
                                    return ProflashUnits.Online;
                                case Common.Defines.InstrumentTypeMinor.Online16:
                                    return ProflashUnits.Online16;
                                case Common.Defines.InstrumentTypeMinor.Bachmann:
                                    return ProflashUnits.Bachmann;
                            }
                        }
                    case Common.Defines.InstrumentTypeMajor.vbX:
                        return ProflashUnits.vbX;
                    case Common.Defines.InstrumentTypeMajor.RangerStation:
                        return ProflashUnits.RangerStation;
                    case Common.Defines.InstrumentTypeMajor.Ranger:
                        return ProflashUnits.Ranger;
                    default:
                        return ProflashUnits.NONE;
                }
            }
        }
        /// <summary>
        /// Two-phase handler for Online units. Each call does one step of the current phase and
        /// returns false until the Read phase confirms the unit or the retry cap is reached.
        /// </summary>
        private bool CmdvbOnline()
        {
            VBusError status = VBusError.Timeout;
            VBusReset req = new VBusReset();
            VBusResetResponse resp = null;
            VBusReadDeviceID req2 = new VBusReadDeviceID();
            VBusReadDeviceIDResponse resp2 = null;

            // Checked before any I/O. After five failed attempts in one phase the count is 6, so
            // the next call prefixes the last Error and returns true to end the task.
            if (_RetryCount > 5)
            {
                Error = "Reset Aborted, to many re-tries : " + Error;
                return true;
            }

            // A serial that Convert.ToUInt32 cannot parse or that overflows throws here.
            // ProcessPhase catches it, records it and finishes the task.
            uint sn = Convert.ToUInt32(_Unit.SN);
            switch (Phase)
            {
                case Telveria.Common.Threading.ThreadPhase.Setup:
                    {
                        MaximumStage = 4;
                        NetTransport nt = vbxCommsHelperNetTransport.BuildTransportOnline(_Unit);
                        // A new connection is built and disposed for each attempt, so a retry
                        // never reuses a connection that has failed.
                        using (var vb = new Telveria.Protocol.VBus.VBus(nt, sn, _Unit.PacketVersion, _Unit.VBUSVersion))
                        {
                            if (_RetryCount > 1)
                                Message = "Resetting Instrument (" + _RetryCount + ")";
                            else
                                Message = "Resetting Instrument";
                            NextStage();
                            // A null response is the only failure test; the status code is not
                            // looked at.
                            resp = (VBusResetResponse)vb.Send(req, VBusType.CMD_REQ_RESET, out status);
                            if (resp == null)
                            {
                                Error = "unable to reset instrument";
                                _RetryCount++;
                                return false;
                            }
                        }
                        // The reply says how long the unit needs to restart. For example, Seconds
                        // = 8 gives "Waiting for Reset to finish (8s)" and an 8000 ms wait before
                        // the check.
                        Message = "Waiting for Reset to finish (" + resp.Seconds + "s)";
                        Wait(resp.Seconds * 1000);
                        NextStage();
                        // Resets the count so the Read phase starts at attempt 1 and is not
                        // charged for failed reset sends.
                        _RetryCount = 1;
                        // Setting Read here and falling out with false means the next ProcessPhase
                        // call goes straight to the device-ID check and does not send the reset
                        // again.
                        Phase = Telveria.Common.Threading.ThreadPhase.Read;
                    }
                    break;
                case Telveria.Common.Threading.ThreadPhase.Read:
                    {
                        NetTransport nt = vbxCommsHelperNetTransport.BuildTransportOnline(_Unit);
                        using (var vb = new Telveria.Protocol.VBus.VBus(nt, sn, _Unit.PacketVersion, _Unit.VBUSVersion))
                        {
                            if (_RetryCount > 1)
                                Message = "Checking Instrument (" + _RetryCount + ")";
                            else
                                Message = "Checking Instrument";
                            // A reply to the device-ID request is taken as proof that the unit
                            // came back after the reset; its contents are not checked.
                            resp2 = (VBusReadDeviceIDResponse)vb.Send(req2, VBusType.CMD_REQ_READ_DEVICE_ID, out status);
                            if (resp2 == null)
                            {
                                Error = "unable to readDeviceID from unit";
                                _RetryCount++;
                                return false;
                            }
                        }
                        Message = "Instrument Reset Complete";
                        Done();
                        return true;
                    }
            }
            return false;
        }
        /// <summary>
        /// No command is sent to vbX units: the one stage is advanced and the task reports success
        /// right away.
        /// </summary>
        private bool CmdvbX()
        {
            MaximumStage = 1;
            NextStage();
            Message = "Reset Complete";
            return true;
        }
        /// <summary>
        /// Same two-phase reset and check as the Online path, but the whole call runs under a lock
        /// for the unit's endpoint.
        /// </summary>
        private bool CmdvbRangerStation()
        {
            VBusError status = VBusError.Timeout;
            VBusReset req = new VBusReset();
            VBusResetResponse resp = null;
            VBusReadDeviceID req2 = new VBusReadDeviceID();
            VBusReadDeviceIDResponse resp2 = null;
            // The key joins address and port as "host:port", so tasks on the same endpoint run one
            // at a time.
            string lockName = _Unit.IP + ":" + _Unit.Port;
            if (!GetLock(lockName))
            {
                // When the lock is busy, the method pauses 100 ms and returns false so a later
                // call tries again without using up an attempt.
                Wait(100);
                return false;
            }
            try
            {
                uint sn = Convert.ToUInt32(_Unit.SN);
                // The retry cap is checked inside the try block, so the lock is released on this
                // early return as well.
                if (_RetryCount > 5)
                {
                    Error = "Reset Aborted, to many re-tries : " + Error;
                    return true;
                }
                switch (Phase)
                {
                    case Telveria.Common.Threading.ThreadPhase.Setup:
                        {
                            MaximumStage = 4;
                            NetTransport nt = vbxCommsHelperNetTransport.BuildTransportOnline(_Unit);
                            using (var vb = new Telveria.Protocol.VBus.VBus(nt, sn, _Unit.PacketVersion, _Unit.VBUSVersion))
                            {
                                if (_RetryCount > 1)
                                    Message = "Resetting Instrument (" + _RetryCount + ")";
                                else
                                    Message = "Resetting Instrument";
                                NextStage();
                                resp = (VBusResetResponse)vb.Send(req, VBusType.CMD_REQ_RESET, out status);
                                if (resp == null)
                                {
                                    Error = "unable to reset instrument";
                                    _RetryCount++;
                                    return false;
                                }
                            }
                            Message = "Waiting for Reset to finish (" + resp.Seconds + "s)";
                            // The lock is held during the whole post-reset wait, so other tasks on
                            // the same endpoint are held back until the wait ends.
                            Wait(resp.Seconds * 1000);
                            NextStage();
                            _RetryCount = 1;
                            // Leaving through break reaches the final return false after the
                            // finally block has released the lock; the next call runs the Read
                            // phase.
                            Phase = Telveria.Common.Threading.ThreadPhase.Read;
                        }
                        break;
                    case Telveria.Common.Threading.ThreadPhase.Read:
                        {
                            NetTransport nt = vbxCommsHelperNetTransport.BuildTransportOnline(_Unit);
                            using (var vb = new Telveria.Protocol.VBus.VBus(nt, sn, _Unit.PacketVersion, _Unit.VBUSVersion))
                            {
                                if (_RetryCount > 1)
                                    Message = "Checking Instrument (" + _RetryCount + ")";
                                else
                                    Message = "Checking Instrument";
                                resp2 = (VBusReadDeviceIDResponse)vb.Send(req2, VBusType.CMD_REQ_READ_DEVICE_ID, out status);
                                if (resp2 == null)
                                {
                                    Error = "unable to readDeviceID from unit";
                                    _RetryCount++;
                                    return false;
                                }
                            }
                            Message = "Instrument Reset Complete";
                            Done();
                            return true;
                        }
                }
            }
            finally
            {
                // Runs on every exit path: success, failure, the retry cap and exceptions.
                ReleaseLock(lockName);
            }
            return false;
        }
        /// <summary>
        /// Same two-phase flow and endpoint lock as the Ranger Station path. It differs only in how
        /// the VBus connection is built.
        /// </summary>
        private bool CmdvbRanger()
        {
            VBusError status = VBusError.Timeout;
            VBusReset req = new VBusReset();
            VBusResetResponse resp = null;
            VBusReadDeviceID req2 = new VBusReadDeviceID();
            VBusReadDeviceIDResponse resp2 = null;
            string lockName = _Unit.IP + ":" + _Unit.Port;
            if (!GetLock(lockName))
            {
                Wait(100);
                return false;
            }
            try
            {
                uint sn = Convert.ToUInt32(_Unit.SN);
                if (_RetryCount > 5)
                {
                    Error = "Reset Aborted, to many re-tries : " + Error;
                    return true;
                }
                switch (Phase)
                {
                    case Telveria.Common.Threading.ThreadPhase.Setup:
                        {
                            MaximumStage = 4;
                            NetTransport nt = vbxCommsHelperNetTransport.BuildTransportOnline(_Unit);
                            // Unlike the other paths, the serial is also cast to VBusDevice and
                            // passed as an added constructor argument. The Read phase below builds
                            // its connection the same way.
                            using (var vb = new Telveria.Protocol.VBus.VBus(nt, sn, (VBusDevice)sn, _Unit.PacketVersion, _Unit.VBUSVersion))
                            {
                                if (_RetryCount > 1)
                                    Message = "Resetting Instrument (" + _RetryCount + ")";
                                else
                                    Message = "Resetting Instrument";
                                NextStage();
                                resp = (VBusResetResponse)vb.Send(req, VBusType.CMD_REQ_RESET, out status);
                                if (resp == null)
                                {
                                    Error = "unable to reset instrument";
                                    _RetryCount++;
                                    return false;
                                }
                            }
                            Message = "Waiting for Reset to finish (" + resp.Seconds + "s)";
                            Wait(resp.Seconds * 1000);
                            NextStage();
                            // Starts the device-ID check at attempt 1 after a successful reset
                            // send.
                            _RetryCount = 1;
                            Phase = Telveria.Common.Threading.ThreadPhase.Read;
                        }
                        break;
                    case Telveria.Common.Threading.ThreadPhase.Read:
                        {
                            NetTransport nt = vbxCommsHelperNetTransport.BuildTransportOnline(_Unit);
                            using (var vb = new Telveria.Protocol.VBus.VBus(nt, sn, (VBusDevice)sn, _Unit.PacketVersion, _Unit.VBUSVersion))
                            {
                                if (_RetryCount > 1)
                                    Message = "Checking Instrument (" + _RetryCount + ")";
                                else
                                    Message = "Checking Instrument";
                                resp2 = (VBusReadDeviceIDResponse)vb.Send(req2, VBusType.CMD_REQ_READ_DEVICE_ID, out status);
                                if (resp2 == null)
                                {
                                    Error = "unable to readDeviceID from unit";
                                    _RetryCount++;
                                    return false;
                                }
                            }
                            Message = "Instrument Reset Complete";
                            Done();
                            return true;
                        }
                }
            }
            finally
            {
                ReleaseLock(lockName);
            }
            return false;
        }

        /// <summary>
        /// Dispatches on MajorType and passes the handler's result through: true ends the task,
        /// false asks for another call.
        /// </summary>
        public override bool ProcessPhase()
        {
            try
            {
                switch (MajorType)
                {
                    case Telveria.Common.Defines.InstrumentTypeMajor.Online:
                        return CmdvbOnline();
                    case Telveria.Common.Defines.InstrumentTypeMajor.vbX:
                        return CmdvbX();
                    case Telveria.Common.Defines.InstrumentTypeMajor.RangerStation:
                        return CmdvbRangerStation();
                    case Telveria.Common.Defines.InstrumentTypeMajor.Ranger:
                        return CmdvbRanger();
                    default:
                        break;
                }
            }
            catch (Exception e) { Error = "Exception: " + e.Message; }
            // Reached for an unknown major type or after a caught exception; the task is marked
            // finished either way.
            Done();
            return true;
        }

        /// <summary>
        /// Needs no input from the user. It returns a one-element array wrapping a new list, which
        /// nothing here adds to.
        /// </summary>
        public override object[] Initialize(List<vbUnit> vbUnitList)
        {
            List<ResetArgs> resetArgsList = new List<ResetArgs>();
            object[] ret = { resetArgsList };
            return ret;
        }

        /// <summary>
        /// No work after the run.
        /// </summary>
        public override void Finalize(object[] args, List<BulkTask> taskList)
        {

        }
    }
}
