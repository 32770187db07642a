/*
 * Sends an "abort recording" command to one instrument as a bulk task, choosing the handler by the
 * unit's major type. ProcessPhase is the entry point: it hands off to a per-type method, and an
 * unknown type or any exception ends the task through Done. The Online path opens a VBus
 * connection for one send and retries on a null reply, returning false so a later call tries
 * again, until five attempts have failed. Ranger and Ranger Station units take a lock keyed on
 * their address and end with a "not supported" error, and Initialize warns about them once per
 * kind before the run.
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
    /// The attribute carries the same text that Setup puts in TaskTitle.
    /// </summary>
    [BulkTask("Abort Recording")]
    class TaskAbort : BulkTask
    {
        //variables
        private List<AbortArgs> _ArgsList = null;
        /// <summary>
        /// Attempt number, starting at 1. Each null reply adds one, and a value above 5 makes the
        /// next call give up, so at most five sends are made.
        /// </summary>
        int _RetryCount = 1;

        /// <summary>
        /// Both constructors run Setup so the title is set either way; this one leaves _ArgsList
        /// null.
        /// </summary>
        public TaskAbort()
        {
            Setup();
        }

        public TaskAbort(List<AbortArgs> args)
        {
            _ArgsList = args;
            Setup();
        }

        //setup
        private void Setup()
        {
            TaskTitle = "Abort Recording";
        }

        //overrides
        public override String ToString() { return "TaskAbort: " + _Unit; }

        /// <summary>
        /// Maps the unit's major and minor type onto a ProflashUnits value. Major types that are
        /// not listed give ProflashUnits.NONE.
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
                                // with any other minor type still maps to ProflashUnits.Online.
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
        /// Runs only in the Setup phase: one abort request per call, Done on a reply, and false on
        /// a null reply so the caller can call again.
        /// </summary>
        private bool CmdvbOnline()
        {
            VBusError status = VBusError.Timeout;
            VBusAbortRecording req = new VBusAbortRecording();
            VBusAbortRecordingResponse resp = null;

            // Retry cap, checked before any I/O. Trace: attempts 1 to 5 each fail and raise the
            // count to 6, so the sixth call keeps the last Error behind the prefix and returns
            // true to stop.
            if (_RetryCount > 5)
            {
                Error = "Abort Recording Aborted, to many re-tries : " + Error;
                return true;
            }

            // A serial that Convert.ToUInt32 cannot parse or that overflows throws here, and
            // ProcessPhase turns that into an Error and finishes the task.
            uint sn = Convert.ToUInt32(_Unit.SN);
            switch (Phase)
            {
                case Telveria.Common.Threading.ThreadPhase.Setup:
                    {
                        MaximumStage = 3;
                        NetTransport nt = vbxCommsHelperNetTransport.BuildTransportOnline(_Unit);
                        // The using block disposes the connection before returning, whether or not
                        // the send worked.
                        using (var vb = new Telveria.Protocol.VBus.VBus(nt, sn, _Unit.PacketVersion, _Unit.VBUSVersion))
                        {
                            // From the second attempt on, the message shows the attempt number,
                            // for example "Abort Recording (2)".
                            if (_RetryCount > 1)
                                Message = "Abort Recording (" + _RetryCount + ")";
                            else
                                Message = "Abort Recording";
                            NextStage();
                            resp = (VBusAbortRecordingResponse)vb.Send(req, VBusType.CMD_REQ_ABORT_RECORDING, out status);
                            // A null response counts as a failed attempt; the status code from
                            // Send is not looked at.
                            if (resp == null)
                            {
                                Error = "unable to abort recording";
                                _RetryCount++;
                                return false;
                            }
                        }
                        Message = "Abort Recording Complete";
                        Done();
                        return true;
                    }
            }
            return false;
        }
        /// <summary>
        /// No command is sent to vbX units: the single stage is advanced and the task reports
        /// success at once.
        /// </summary>
        private bool CmdvbX()
        {
            MaximumStage = 1;
            NextStage();
            Message = "Abort Recording Complete";
            return true;
        }
        /// <summary>
        /// Ranger Station units are refused. The lock is still taken first, so this unit waits
        /// behind any other task on the same address.
        /// </summary>
        private bool CmdvbRangerStation()
        {
            VBusAbortRecording req = new VBusAbortRecording();
            // The key is the unit's address and port joined as "host:port", so every task on one
            // endpoint shares a single lock.
            string lockName = _Unit.IP + ":" + _Unit.Port;
            if (!GetLock(lockName))
            {
                // When the lock is busy, the method pauses 100 ms and returns false so it is tried
                // again on a later call.
                Wait(100);
                return false;
            }
            try
            {
                uint sn = Convert.ToUInt32(_Unit.SN);
                {
                    Error = "Bulk abort not supported";
                    return true;
                }
            }
            finally
            {
                // Runs on every exit from the try block, including the early return and any
                // exception.
                ReleaseLock(lockName);
            }
        }
        /// <summary>
        /// Same as the Ranger Station path: the lock is taken for the endpoint, then the task ends
        /// with a "not supported" error.
        /// </summary>
        private bool CmdvbRanger()
        {
            VBusAbortRecording req = new VBusAbortRecording();
            string lockName = _Unit.IP + ":" + _Unit.Port;
            if (!GetLock(lockName))
            {
                Wait(100);
                return false;
            }
            try
            {
                uint sn = Convert.ToUInt32(_Unit.SN);
                Error = "Bulk abort not supported";
                return true;
            }
            finally
            {
                ReleaseLock(lockName);
            }
        }

        /// <summary>
        /// Dispatches on MajorType. The handler's result is passed through as is: true ends the
        /// task, false asks for another call.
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
            // Reached for an unknown major type or after an exception was caught; either way the
            // task is marked finished and true is returned.
            Done();
            return true;
        }

        /// <summary>
        /// Runs once over all selected units before the tasks start. It only checks for Ranger and
        /// Ranger Station units so the user is warned.
        /// </summary>
        public override object[] Initialize(List<vbUnit> vbUnitList)
        {
            List<AbortArgs> abortArgsList = new List<AbortArgs>();
            bool dispStationAbortMsg = false;
            bool dispRangerAbortMsg = false;

            // The flags are set, never counted, so three Ranger units still produce one warning.
            for (int i = 0; i < vbUnitList.Count; i++)
            {
                if (vbUnitList[i].MajorType == Common.Defines.InstrumentTypeMajor.RangerStation)
                {
                    dispStationAbortMsg = true;
                }
                else if (vbUnitList[i].MajorType == Common.Defines.InstrumentTypeMajor.Ranger)
                {
                    dispRangerAbortMsg = true;
                }
            }

            // At most two message boxes appear, the Ranger one before the Ranger Station one.
            if (dispRangerAbortMsg)
            {
                MessageBox.Show("Sorry you can not Bulk Abort Ranger units");
            }
            if (dispStationAbortMsg)
            {
                MessageBox.Show("Sorry you can not Bulk Abort Ranger Station units");
            }
            
            // Hands back a one-element array wrapping the new list, which nothing here adds to.
            object[] ret = { abortArgsList };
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
