/*
 * Runs a bulk firmware upgrade ("proflash") across many units, one task per unit. Initialize runs
 * first on the UI thread. It groups the selected units by type and asks the user for one file per
 * group through GetProflashArgs. GetProflashArgs reads the target version from the file name and,
 * for vbOnline units, uses Validate to decode the payload and the list of supported hardware
 * versions. The constructor that takes the resulting list feeds each task. ProcessPhase is then
 * called repeatedly and hands off by unit type. Each call does one step: it returns false to be
 * called again and true once the task has finished, either done or with Error set. Between calls
 * the vbus paths keep state only in Phase, _RetryCount and the shared argument list.
 */
namespace Telveria.Device.BulkTasks
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;

    using Telveria.Common.Defines;
    using Telveria.Common.Encoding;
    using Telveria.Common.Network;
    using Telveria.Common.Registry;
    using Telveria.Common.Threading;
    using Telveria.Protocol.VBPC;
    using Telveria.Protocol.VBPC.Network;
    using Telveria.Protocol.VBus;
    using ExtraTypes = Telveria.Common.Defines.InstrumentTypeExtra;

    #endregion

    /// <summary>
    /// Proflash bulk task. The vbus-based paths are state machines keyed on Phase, so no connection
    /// is held between calls; the vbX path finishes in a single call.
    /// </summary>
    [BulkTask("Proflash")]
    internal class TaskProflash : BulkTask
    {
        #region Fields

        /// <summary>
        /// One ProflashArgs per unit group, as built by Initialize. UnitArguments picks this unit's
        /// entry by Type. It stays null after the parameterless constructor, and then every
        /// proflash path stops with an arguments error.
        /// </summary>
        private List<ProflashArgs> _ArgsList;

        /// <summary>
        /// Attempt counter, where 1 means the first attempt. Recoverable failures increment it.
        /// Each vbus path checks it before doing any work and gives up once it exceeds 5. Its value
        /// also decides whether a stage is advanced and whether messages show an attempt number.
        /// </summary>
        private int _RetryCount = 1;

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Leaves _ArgsList null, so UnitArguments always returns null for tasks built this way.
        /// </summary>
        public TaskProflash()
        {
            this.Setup();
        }

        /// <summary>
        /// Keeps the given list. UnitArguments searches it again on every call, so all tasks built
        /// from one Initialize result read the same entries.
        /// </summary>
        public TaskProflash(List<ProflashArgs> args)
        {
            this._ArgsList = args;
            this.Setup();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Maps this unit's major and minor type to the ProflashUnits value that GetProflashArgs
        /// stores in args.Type, so the lookup in UnitArguments can match. For example, a vbOnline
        /// with minor vbOnline16 gives Online16, and any vbOnline minor other than vbOnline16 or
        /// Bachmann gives Online. Any unlisted major type gives NONE.
        /// </summary>
        private ProflashUnits UnitType
        {
            get
            {
                switch (this.MajorType)
                {
                    case InstrumentTypeMajor.vbOnline:
                        switch (this.MinorType)
                        {
                            case InstrumentTypeMinor.vbOnline16:
                                return ProflashUnits.Online16;
                            case InstrumentTypeMinor.vbOnlineBachMann:
                                return ProflashUnits.Bachmann;
                            default:
                                return ProflashUnits.Online;
                        }

                    case InstrumentTypeMajor.VBX:
                        return ProflashUnits.vbX;

                    case InstrumentTypeMajor.RangerStation:
                        return ProflashUnits.RangerStation;

                    case InstrumentTypeMajor.Ranger:
                        return ProflashUnits.Ranger;
                }

                return ProflashUnits.NONE;
            }
        }

        /// <summary>
        /// Linear scan that returns the first entry whose Type equals UnitType. Two groups that map
        /// to the same ProflashUnits value would therefore share the first entry. Returns null when
        /// the list is null or has no match.
        /// </summary>
        private ProflashArgs UnitArguments
        {
            get
            {
                if (this._ArgsList != null)
                {
                    int count = this._ArgsList.Count;
                    ProflashUnits type = this.UnitType;

                    for (int i = 0; i < count; i++)
                    {
                        if (this._ArgsList[i].Type == type) return this._ArgsList[i];
                    }
                }

                return null;
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Used for display and logging; the unit's own ToString supplies the detail.
        /// </summary>
        public override string ToString()
        {
            return "TaskProflash: " + this._Unit;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Shared by both constructors so the task title is set however the task is built.
        /// </summary>
        private void Setup()
        {
            this.TaskTitle = "Proflash";
        }

        /// <summary>
        /// One step of the vbOnline upgrade, chosen by Phase. starting checks the hardware, skips
        /// units already at the target version and aborts any recording. processing sends the
        /// decoded image and waits the time the unit reports. waiting reads the device ID back to
        /// confirm the new version. complete refreshes the database. Each step opens its own
        /// transport and VBus and disposes them before returning. Returns true when finished and
        /// false to be called again.
        /// </summary>
        private bool ProflashvbOnline()
        {
            VBusError verror;
            VBusAbortRecording request0 = new VBusAbortRecording();
            VBusAbortRecordingResponse response0;
            VBusReadDeviceID request1 = new VBusReadDeviceID();
            VBusReadDeviceIDResponse response1;
            // Derived on every call. A failed conversion throws, and ProcessPhase turns the
            // exception into Error and ends the task.
            uint serialNumber = Convert.ToUInt32(this._Unit.SN);

            ProflashArgs args = this.UnitArguments;
            // Returns true without calling Done, leaving the message in Error.
            if (args == null)
            {
                this.Error = "Proflash Aborted, unable to determine proflash arguments";
                return true;
            }

            // Runs before the phase switch, so a phase that pushed the counter to 6 ends the task
            // on the next call. The previous Error text is appended so the last failure reason is
            // kept.
            if (this._RetryCount > 5)
            {
                this.Error = "Proflash Aborted, to many re-tries : " + this.Error;
                return true;
            }

            switch (this.Phase)
            {
                case ThreadPhase.starting:
                    this.MaximumStage = 6;
                    // A value above 1 here means starting is being repeated after a transport,
                    // read or abort failure.
                    if (this._RetryCount > 1)
                    {
                        this.Message = "Verify Hardware (" + this._RetryCount + ")";
                    }

                    NetTransport transport;
                    try
                    {
                        // Starting and waiting pass false as the second argument and processing
                        // passes true. The same unit, with the last argument 0, is used in every
                        // phase.
                        transport = vbxCommsHelperNetTransport.BuildTransportOnline(this._Unit, false, 0);
                    }
                    catch
                    {
                        // A transport that cannot be built counts as an attempt. Phase is left
                        // unchanged, so the next call repeats the whole starting step.
                        this._RetryCount++;
                        return false;
                    }

                    // The VBus and its transport live only inside this using block. The
                    // abort-recording request below must therefore be sent on this same connection
                    // before the block ends.
                    using (VBus vbus = new VBus(
                                           transport,
                                           serialNumber,
                                           this._Unit.PacketVersion,
                                           this._Unit.VBUSVersion))
                    {
                        if (this._RetryCount > 1)
                        {
                            this.Message = "Verifying Hardware Capability (" + this._RetryCount + ")";
                        }
                        else
                        {
                            this.Message = "Verifying Hardware Capability";
                        }

                        this.NextStage();
                        // The device ID response carries both the hardware version checked next
                        // and the firmware version compared against TargetVersion.
                        response1 = (VBusReadDeviceIDResponse)vbus.Send(request1, VBusType.ReadDeviceID, out verror);
                        if (response1 != null)
                        {
                            int hwVersion = response1.HardwareVersion;

                            // The loop leaves i equal to count only if no entry matched. With
                            // SupportedHWVersions {3, 4} and hardware 5, i ends at 2, which equals
                            // count, so the task aborts. An empty list always aborts.
                            int count = args.SupportedHWVersions.Length;
                            int i = 0;
                            for (; i < count; i++)
                            {
                                if (args.SupportedHWVersions[i] == hwVersion)
                                {
                                    break;
                                }
                            }

                            if (i == count)
                            {
                                this.Error = "Proflash Aborted, unit hardware not suited for this version";
                                return true;
                            }
                        }
                        else
                        {
                            // Unlike a hardware mismatch, a failed read is retryable: the counter
                            // goes up and starting runs again on the next call.
                            this.Error = "unable to readDeviceID from unit";
                            this._RetryCount++;
                            return false;
                        }

                        // Major and minor must match exactly. The build must match too, unless the
                        // target build is -1, which GetVersionFromFilename produces for two-part
                        // vbOnline names. Example: target {1, 5, -1} against a unit at 1.5.9
                        // counts as already installed.
                        if (response1.FirmwareVersionMajor == args.TargetVersion[0]
                            && response1.FirmwareVersionMinor == args.TargetVersion[1])
                        {
                            if (response1.FirmwareVersionBuild == args.TargetVersion[2]
                                || args.TargetVersion[2] == -1)
                            {
                                // The skip is reported through Error, then Done marks the task
                                // finished without flashing.
                                this.Error = "Firmware version already installed: " + response1.FirmwareVersionMajor
                                             + "." + response1.FirmwareVersionMinor + "."
                                             + response1.FirmwareVersionBuild;

                                this.Done();
                                return true;
                            }
                        }

                        this.Message = "Aborting Any Recording";
                        this.NextStage();

                        // Any recording is stopped before flashing. A failure here is retryable
                        // and includes the bus error text.
                        response0 = (VBusAbortRecordingResponse)vbus.Send(request0, VBusType.VBusAbortRecording, out verror);
                        if (response0 == null)
                        {
                            this.Error = "unable to abort recording : " + vbus.LastError;
                            this._RetryCount++;
                            return false;
                        }
                    }

                    // Resets the counter so processing and waiting start with a fresh budget. It
                    // also makes the _RetryCount == 1 test in processing advance the stage on the
                    // first send.
                    this._RetryCount = 1;
                    this.Phase = ThreadPhase.processing; // queue to perform Proflash
                    break;

                case ThreadPhase.processing:
                    // queue to perform Proflash
                    VBusProFlash request = new VBusProFlash();
                    // ProflashData is the binary image that Validate decoded from the hex records,
                    // not the raw file.
                    request.Data = args.ProflashData;
                    this.Message = "Performing Proflash";
                    // After a BAD_CRC fallback from waiting the counter is above 1, so the resend
                    // keeps the current stage.
                    if (this._RetryCount == 1)
                    {
                        this.NextStage(); // a resend (BAD_CRC) is no new stage
                    }

                    VBusProFlashResponse response2;
                    try
                    {
                        // Unlike the other phases, a transport failure here ends the task at once
                        // instead of retrying.
                        transport = vbxCommsHelperNetTransport.BuildTransportOnline(this._Unit, true, 0);
                    }
                    catch (Exception ex)
                    {
                        this.Error = "Proflash Failed, unable to proflash: " + ex.Message;
                        return true;
                    }
                    using (VBus vbus = new VBus(
                                           transport,
                                           serialNumber,
                                           this._Unit.PacketVersion,
                                           this._Unit.VBUSVersion))
                    {
                        // A null response is fatal. Phase stays at processing, but returning true
                        // finishes the task.
                        response2 = (VBusProFlashResponse)vbus.Send(request, VBusType.ProFlash, out verror);
                        if (response2 == null)
                        {
                            this.Error = "Proflash Failed, unable to proflash: " + vbus.LastError;
                            return true;
                        }
                    }

                    // The unit reports how long flashing takes. For example, NumSeconds 30 becomes
                    // a 30000 ms Wait before waiting is allowed to read the device again.
                    this.Message = "Performing Proflash (" + response2.NumSeconds + "s)";
                    this.Wait((int)(response2.NumSeconds * 1000));
                    this.Phase = ThreadPhase.waiting; // wait to allow Proflash
                    break;

                case ThreadPhase.waiting:
                    // A counter above 1 here means a re-entry after a failed read, so the stage is
                    // advanced only on the first pass.
                    if (this._RetryCount > 1)
                    {
                        this.Message = "Verify Proflash Change (" + this._RetryCount + ")";
                    }
                    else
                    {
                        this.Message = "Verify Proflash Change";
                        this.NextStage();
                    }

                    try
                    {
                        // Transport failures while verifying are retryable; Phase stays at
                        // waiting.
                        transport = vbxCommsHelperNetTransport.BuildTransportOnline(this._Unit, false, 0);
                    }
                    catch
                    {
                        this._RetryCount++;
                        return false;
                    }

                    using (VBus vbus = new VBus(
                                           transport,
                                           serialNumber,
                                           this._Unit.PacketVersion,
                                           this._Unit.VBUSVersion))
                    {
                        response1 = (VBusReadDeviceIDResponse)vbus.Send(request1, VBusType.ReadDeviceID, out verror);
                        if (response1 == null)
                        {
                            // BAD_CRC is taken to mean the flash did not take. The step falls back
                            // to processing to resend, pauses one second and returns false. Any
                            // other read failure is retried in waiting until the counter limit is
                            // reached.
                            if ((verror != null) && ((vbus_error)verror.Error == vbus_error.VBUS_ERR_BAD_CRC))
                            {
                                // this error means the VBusProflash failed and sent in block read to bootloader maybe
                                this.Phase = ThreadPhase.processing; // queue to perform Proflash
                                this._RetryCount++;
                                this.Message = "Proflash Verification Error - Resending Proflash";
                                this.Wait(1000);
                                return false;
                            }

                            this.Error = "Proflash Failed, failed to get DeviceID: " + vbus.LastError;
                            this._RetryCount++;
                            return false;
                        }
                    }

                    // && binds tighter than ||, so a build mismatch counts only when the target
                    // build is not -1. Example: target {1, 5, -1} accepts a unit at 1.5.9. Target
                    // {1, 5, 3} rejects a unit at 1.5.9.
                    if (response1.FirmwareVersionMajor != args.TargetVersion[0]
                        || response1.FirmwareVersionMinor != args.TargetVersion[1]
                        || response1.FirmwareVersionBuild != args.TargetVersion[2]
                        && args.TargetVersion[2] != -1)
                    {
                        // Units whose ExtraType has the InlineAscentUpdate bit set accept a
                        // version mismatch and go on to the database refresh. All other units end
                        // with the detected version in Error.
                        if ((this._Unit.ExtraType & ExtraTypes.InlineAscentUpdate) == 0)
                        {
                            this.Error = "Detected unexpected firmware version: " + response1.FirmwareVersionMajor + "."
                                         + response1.FirmwareVersionMinor + "." + response1.FirmwareVersionBuild;

                            return true;
                        }
                    }

                    this.NextStage();
                    this.Message = "Updating Database";
                    this.Phase = ThreadPhase.complete; // queue to finish Proflash
                    break;

                // The refresh runs only when a data access layer is present. The device record is
                // refreshed first, and capabilities only if that succeeds. Either failure sets
                // Error, but Done is still called and the task finishes.
                case ThreadPhase.complete:
                    // queue to finish Proflash
                    if (this._DAL != null)
                    {
                        DeviceTasks device = new DeviceTasks();
                        device.Setup(this._DAL);
                        string err;

                        if (device.RefreshDevice((int)serialNumber, out err))
                        {
                            if (!device.RefreshCaps((int)serialNumber, out err))
                            {
                                this.Error = "Failed to refresh capabilities";
                            }
                            else
                            {
                                this.Message = "Proflash Complete";
                            }
                        }
                        else
                        {
                            this.Error = "Failed to refresh Device";
                        }
                    }

                    this.Done();
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Whole vbX upgrade in one call through the vbpc interface. It connects by serial number,
        /// skips the unit if the firmware already matches, logs in, sends the file, logs out and
        /// disconnects. The finally block runs Done and Dispose on every exit, including
        /// exceptions, so this path always returns true.
        /// </summary>
        private bool ProflashvbX()
        {
            VBPCIF vbpc = new VBPCIF();
            try
            {
                this.MaximumStage = 4;
                // Nothing is sent if the connection fails; only the error is set, and finally
                // still closes the task.
                if (vbpc.connect(this._Unit.SN))
                {
                    this.NextStage();
                    this.Message = "Verify Unit";
                    ProflashArgs args = this.UnitArguments;
                    if (args == null)
                    {
                        this.Error = "Proflash Aborted, unable to determine proflash arguments";
                        return true;
                    }

                    VBPCGetDeviceResponse devInfo = vbpc.GetDeviceProperties();
                    // This check needs all three parts to match and has no -1 wildcard. vbX file
                    // names always yield three parts in GetVersionFromFilename, or none at all.
                    if (devInfo.SWVersion[0] == args.TargetVersion[0] && devInfo.SWVersion[1] == args.TargetVersion[1]
                        && devInfo.SWVersion[2] == args.TargetVersion[2])
                    {
                        this.Error = "Firmware version already installed: " + devInfo.SWVersion[0] + "."
                                     + devInfo.SWVersion[1] + "." + devInfo.SWVersion[2];
                        // Done also runs again in finally on this path.
                        this.Done();
                        return true;
                    }
                    
                    this.NextStage();
                    this.Message = "Logging In";
                    if (vbpc.Login())
                    {
                        this.NextStage();
                        this.Message = "Sending Proflash File";
                        // vbX units receive the file by path together with a version the helper
                        // reads from the file. ProflashData is not used, since GetProflashArgs
                        // does not validate vbX files.
                        if (vbpc.Proflash2(args.FileName, vbxCommsHelperNetTransport.GetVersionFromFile(args.FileName)))
                        {
                            this.NextStage();
                            // No version read-back follows. Success here means only that the file
                            // was accepted, so the user is asked to check the unit.
                            this.Message = "Please check your vbX unit.";
                        }
                        else
                        {
                            this.Error = "Proflash Aborted: " + vbpc.LastError;
                        }

                        // Logout runs whether or not sending the file succeeded.
                        vbpc.Logout();
                    }
                    else
                    {
                        this.Error = "Proflash Aborted, Unable to login (" + vbpc.LastError + ")";
                    }

                    vbpc.disconnect();
                }
                else
                {
                    this.Error = "Proflash Aborted, Unable to connect (" + vbpc.LastError + ")";
                }
            }
            finally
            {
                this.Done();
                vbpc.Dispose();
            }

            return true;
        }

        /// <summary>
        /// RangerStation upgrade. It follows the same starting, processing, waiting and complete
        /// phases as the vbOnline path, but every call first takes a lock on the unit's IP:Port.
        /// This lets only one task talk to an endpoint at a time, and finally releases the lock on
        /// every exit. There is no abort-recording step. A failed read in starting is fatal, and
        /// transport exceptions are not caught here.
        /// </summary>
        private bool ProflashvbRangerStation()
        {
            VBusAbortRecording request0 = new VBusAbortRecording();
            VBusError verror;
            VBusReadDeviceID request1 = new VBusReadDeviceID();
            VBusReadDeviceIDResponse response1;
            string endPoint = this._Unit.IP + ":" + this._Unit.Port;
            // If another task holds this endpoint, the method pauses 100 ms and returns false so
            // the same phase is tried again later.
            if (!BulkTask.GetLock(endPoint))
            {
                this.Wait(100);
                return false;
            }

            try
            {
                uint serialNumber = Convert.ToUInt32(this._Unit.SN);

                ProflashArgs args = this.UnitArguments;

                if (args == null)
                {
                    // Unlike the vbOnline and Ranger paths, missing arguments here also call Done.
                    this.Error = "Bulk proflash not supported";
                    this.Done();
                    return true;
                }

                if (this._RetryCount > 5)
                {
                    this.Error = "Proflash Aborted, to many re-tries : " + this.Error;
                    return true;
                }

                switch (this.Phase)
                {
                    case ThreadPhase.starting:
                        this.MaximumStage = 6;

                        // An exception here goes to ProcessPhase, which records it and finishes
                        // the task; the finally block still releases the lock.
                        NetTransport transport = vbxCommsHelperNetTransport.BuildTransportOnline(this._Unit, false, 0);

                        using (
                            VBus vbus = new VBus(
                                transport,
                                serialNumber,
                                this._Unit.PacketVersion,
                                this._Unit.VBUSVersion)) {

                            this.Message = "Verifying Hardware Capability";
                            this.NextStage();

                            response1 = (VBusReadDeviceIDResponse)vbus.Send(request1, VBusType.ReadDeviceID, out verror);
                            if (response1 != null)
                            {
                                int hwVersion = response1.HardwareVersion;

                                int count = args.SupportedHWVersions.Length;
                                int i = 0;
                                for (; i < count; i++)
                                {
                                    if (args.SupportedHWVersions[i] == hwVersion)
                                    {
                                        break;
                                    }
                                }

                                if (i == count)
                                {
                                    this.Error = "Proflash Aborted, unit hardware not suited for this version";
                                    return true;
                                }
                            }
                            else
                            {
                                this.Error = "Proflash Aborted, unable to readDeviceID from unit";
                                return true;
                            }

                            if (response1.FirmwareVersionMajor == args.TargetVersion[0]
                                && response1.FirmwareVersionMinor == args.TargetVersion[1])
                            {
                                if (response1.FirmwareVersionBuild == args.TargetVersion[2]
                                    || args.TargetVersion[2] == -1)
                                {
                                    this.Error = "Firmware version already installed: "
                                                 + response1.FirmwareVersionMajor + "." + response1.FirmwareVersionMinor
                                                 + "." + response1.FirmwareVersionBuild;

                                    this.Done();
                                    return true;
                                }
                            }

                            // Moves the progress on a stage even though this path sends no
                            // abort-recording request.
                            this.NextStage();
                        }

                        this.Phase = ThreadPhase.processing; // queue to perform Proflash
                        break;

                    case ThreadPhase.processing:
                        // queue to perform Proflash

                        VBusProFlash request = new VBusProFlash();
                        request.Data = args.ProflashData;
                        this.Message = "Performing Proflash";
                        // Advanced on every entry, including resends after a BAD_CRC fallback.
                        this.NextStage();

                        transport = vbxCommsHelperNetTransport.BuildTransportOnline(this._Unit, true, 0);

                        VBusProFlashResponse response2;
                        using (
                            VBus vbus = new VBus(
                                transport,
                                serialNumber,
                                this._Unit.PacketVersion,
                                this._Unit.VBUSVersion)) {

                            response2 = (VBusProFlashResponse)vbus.Send(request, VBusType.ProFlash, out verror);
                            if (response2 == null)
                            {
                                this.Error = "Proflash Failed, unable to proflash: " + vbus.LastError;
                                return true;
                            }
                        }

                        this.Message = "Performing Proflash (" + response2.NumSeconds + "s)";
                        // Same handling as vbOnline: NumSeconds is turned into milliseconds before
                        // the verify phase.
                        this.Wait((int)(response2.NumSeconds * 1000));
                        this.Phase = ThreadPhase.waiting; // wait to allow Proflash
                        break;

                    case ThreadPhase.waiting:
                        this.Message = "Verify Proflash Change";
                        this.NextStage();

                        transport = vbxCommsHelperNetTransport.BuildTransportOnline(this._Unit, false, 0);

                        using (
                            VBus vbus = new VBus(
                                transport,
                                serialNumber,
                                this._Unit.PacketVersion,
                                this._Unit.VBUSVersion)) {

                            response1 = (VBusReadDeviceIDResponse)vbus.Send(request1, VBusType.ReadDeviceID, out verror);
                            if (response1 == null)
                            {
                                // BAD_CRC sends the task back to processing to resend. Any other
                                // read failure ends the task, because this path does not retry
                                // reads.
                                if ((verror != null) && ((vbus_error)verror.Error == vbus_error.VBUS_ERR_BAD_CRC))
                                {
                                    // this error means the VBusProflash failed and sent in block read to bootloader maybe
                                    this.Phase = ThreadPhase.processing; // queue to perform Proflash
                                    this._RetryCount++;
                                    this.Message = "Proflash Verification Error - Resending Proflash";
                                    this.Wait(1000);
                                    return false;
                                }

                                this.Error = "Proflash Failed, failed to get DeviceID: " + vbus.LastError;
                                return true;
                            }
                        }

                        // Same version rule as the vbOnline path, but with no ExtraType exception:
                        // any mismatch ends the task.
                        if (response1.FirmwareVersionMajor != args.TargetVersion[0]
                            || response1.FirmwareVersionMinor != args.TargetVersion[1]
                            || response1.FirmwareVersionBuild != args.TargetVersion[2]
                            && args.TargetVersion[2] != -1)
                        {
                            this.Error = "Detected unexpected firmware version: " + response1.FirmwareVersionMajor + "."
                                         + response1.FirmwareVersionMinor + "." + response1.FirmwareVersionBuild;

                            return true;
                        }

                        this.NextStage();
                        this.Message = "Updating Database";
                        this.Phase = ThreadPhase.complete; // queue to finish Proflash
                        break;

                    case ThreadPhase.complete:
                        // queue to finish Proflash
                        if (this._DAL != null)
                        {
                            DeviceTasks device = new DeviceTasks();
                            device.Setup(this._DAL);
                            string err;

                            if (device.RefreshDevice((int)serialNumber, out err))
                            {
                                if (!device.RefreshCaps((int)serialNumber, out err))
                                {
                                    this.Error = "Failed to refresh capabilities";
                                }
                                else
                                {
                                    this.Message = "Proflash Complete";
                                }
                            }
                            else
                            {
                                this.Error = "Failed to refresh Device";
                            }
                        }

                        this.Done();
                        return true;
                }
            }
            finally
            {
                // Runs after every return inside the try, so the endpoint is released even when
                // the task stops with an error.
                BulkTask.ReleaseLock(endPoint);
            }

            return false;
        }

        /// <summary>
        /// Ranger upgrade under the same endpoint lock as RangerStation. Its VBus takes the serial
        /// number a second time, cast to VBusDevice, as an extra device argument. The processing
        /// step sends a ProflashSensor request with no payload and waits for the unit's
        /// NextPacketWaitTime. The check afterwards runs in the verifying phase rather than
        /// waiting.
        /// </summary>
        private bool ProflashvbRanger()
        {
            VBusAbortRecording request0 = new VBusAbortRecording();
            VBusAbortRecordingResponse response0;
            VBusError verror;
            VBusReadDeviceID request1 = new VBusReadDeviceID();
            VBusReadDeviceIDResponse response1;
            string endPoint = this._Unit.IP + ":" + this._Unit.Port;
            if (!BulkTask.GetLock(endPoint))
            {
                this.Wait(100);
                return false;
            }

            try
            {
                uint serialNumber = Convert.ToUInt32(this._Unit.SN);

                ProflashArgs args = this.UnitArguments;
                if (args == null)
                {
                    this.Error = "Proflash Aborted, unable to determine proflash arguments";
                    return true;
                }

                if (this._RetryCount > 5)
                {
                    this.Error = "Proflash Aborted, to many re-tries : " + this.Error;
                    return true;
                }

                switch (this.Phase)
                {
                    case ThreadPhase.starting:
                        this.MaximumStage = 6;

                        NetTransport transport = vbxCommsHelperNetTransport.BuildTransportOnline(this._Unit, false, 0);
                        using (
                            VBus vbus = new VBus(
                                transport,
                                serialNumber,
                                (VBusDevice)(int)serialNumber,
                                this._Unit.PacketVersion,
                                this._Unit.VBUSVersion)) {

                            this.Message = "Verifying Hardware Capability";
                            this.NextStage();

                            response1 = (VBusReadDeviceIDResponse)vbus.Send(request1, VBusType.ReadDeviceID, out verror);
                            if (response1 != null)
                            {
                                int hwVersion = response1.HardwareVersion;

                                int count = args.SupportedHWVersions.Length;
                                int i = 0;
                                for (; i < count; i++)
                                {
                                    if (args.SupportedHWVersions[i] == hwVersion)
                                    {
                                        break;
                                    }
                                }

                                if (i == count)
                                {
                                    this.Error = "Proflash Aborted, unit hardware not suited for this version";
                                    return true;
                                }
                            }
                            else
                            {
                                this.Error = "Proflash Aborted, unable to readDeviceID from unit";
                                return true;
                            }

                            if (response1.FirmwareVersionMajor == args.TargetVersion[0]
                                && response1.FirmwareVersionMinor == args.TargetVersion[1])
                            {
                                if (response1.FirmwareVersionBuild == args.TargetVersion[2]
                                    || args.TargetVersion[2] == -1)
                                {
                                    this.Error = "Firmware version already installed: "
                                                 + response1.FirmwareVersionMajor + "." + response1.FirmwareVersionMinor
                                                 + "." + response1.FirmwareVersionBuild;

                                    this.Done();
                                    return true;
                                }
                            }

                            this.Message = "Aborting Any Recording";
                            this.NextStage();

                            response0 = (VBusAbortRecordingResponse)vbus.Send(request0, VBusType.VBusAbortRecording, out verror);
                            if (response0 == null)
                            {
                                this.Error = "Proflash Aborted, unable to abort recording";
                                return true;
                            }
                        }

                        this.Phase = ThreadPhase.processing; // queue to perform Proflash
                        break;

                    case ThreadPhase.processing:
                        // queue to perform Proflash

                        VBusProflashSensor request = new VBusProflashSensor();

                        this.Message = "Performing Proflash";
                        this.NextStage();

                        transport = vbxCommsHelperNetTransport.BuildTransportOnline(this._Unit, true, 0);
                        VBusProflashSensorResponse response;
                        using (
                            VBus vbus = new VBus(
                                transport,
                                serialNumber,
                                (VBusDevice)(int)serialNumber,
                                this._Unit.PacketVersion,
                                this._Unit.VBUSVersion)) {

                            response = (VBusProflashSensorResponse)vbus.Send(
                                         request,
                                         VBusType.ProflashSensor,
                                         out verror);
                            if (response == null)
                            {
                                this.Error = "Proflash Failed, unable to abortRecording unit";
                                return true;
                            }
                        }

                        // The unit-reported delay in seconds becomes milliseconds. For example, 2
                        // gives a 2000 ms Wait before verifying.
                        this.Wait((int)(response.NextPacketWaitTime * 1000));
                        // The phase moves to verifying, which is the only state in this method
                        // that reads the version back.
                        this.Phase = ThreadPhase.verifying; // wait to allow Proflash
                        break;

                    case ThreadPhase.verifying:
                        this.Message = "Verify Proflash Change";
                        this.NextStage();

                        transport = vbxCommsHelperNetTransport.BuildTransportOnline(this._Unit, false, 0);

                        using (
                            VBus vbus = new VBus(
                                transport,
                                serialNumber,
                                (VBusDevice)(int)serialNumber,
                                this._Unit.PacketVersion,
                                this._Unit.VBUSVersion)) {

                            response1 = (VBusReadDeviceIDResponse)vbus.Send(request1, VBusType.ReadDeviceID, out verror);

                            if (response1 == null)
                            {
                                // Same BAD_CRC fallback as the other paths: the counter goes up
                                // and the request is sent again from processing.
                                if ((verror != null) && ((vbus_error)verror.Error == vbus_error.VBUS_ERR_BAD_CRC))
                                {
                                    // this error means the VBusProflash failed and sent in block read to bootloader maybe
                                    this.Phase = ThreadPhase.processing; // queue to perform Proflash
                                    this._RetryCount++;
                                    this.Message = "Proflash Verification Error - Resending Proflash";
                                    this.Wait(1000);
                                    return false;
                                }

                                this.Error = "Proflash Failed, unable to verify readDeviceID for change";
                                return true;
                            }
                        }

                        // With && binding tighter than ||, a target build of -1 ignores the build
                        // part. Since Ranger file names always give three numbers, the build must
                        // match here.
                        if (response1.FirmwareVersionMajor != args.TargetVersion[0]
                            || response1.FirmwareVersionMinor != args.TargetVersion[1]
                            || response1.FirmwareVersionBuild != args.TargetVersion[2]
                            && args.TargetVersion[2] != -1)
                        {
                            this.Error = "Detected unexpected firmware version: " + response1.FirmwareVersionMajor + "."
                                         + response1.FirmwareVersionMinor + "." + response1.FirmwareVersionBuild;
                            return true;
                        }

                        this.NextStage();
                        this.Message = "Updating Database";
                        this.Phase = ThreadPhase.complete; // queue to finish Proflash
                        break;

                    case ThreadPhase.complete:
                        // queue to finish Proflash
                        if (this._DAL != null)
                        {
                            DeviceTasks device = new DeviceTasks();
                            device.Setup(this._DAL);
                            string err;

                            if (device.RefreshDevice((int)serialNumber, out err))
                            {
                                // On success this path leaves the message at Updating Database and
                                // sets no completion message.
                                if (!device.RefreshCaps((int)serialNumber, out err))
                                {
                                    this.Error = "Failed to refresh capabilities";
                                }
                            }
                            else
                            {
                                this.Error = "Failed to refresh Device";
                            }
                        }

                        this.Done();
                        return true;
                }
            }
            finally
            {
                BulkTask.ReleaseLock(endPoint);
            }

            return false;
        }

        /// <summary>
        /// Asks the user for one proflash file for a unit group and builds its ProflashArgs. The
        /// dialog opens in the Proflash folder under the working directory read from the registry,
        /// or under a fixed default when the registry returns null. Title and filter depend on the
        /// unit type, and unsupported types show a message and return null. After a file is chosen,
        /// the target version comes from the file name, and vbOnline files are also decoded and
        /// checked by Validate. Returns null on cancel, an unreadable version or a failed
        /// validation.
        /// </summary>
        private ProflashArgs GetProflashArgs(vbUnit vbUnit)
        {
            string rootDir = WinRegistry.AscentWorkingDirectory;

            if (rootDir == null)
            {
                rootDir = "C:\\Program Files\\Telveria\\Ascent";
            }

            string binDir = Path.Combine(rootDir, "Proflash");
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.InitialDirectory = binDir;
            ofd.CheckFileExists = true;
            // Only the vbOnline path sends ProflashData and checks SupportedHWVersions, so only
            // vbOnline files are decoded here. vbX files are passed on by name.
            bool validate = false;
            ProflashArgs args = new ProflashArgs();

            switch (vbUnit.MajorType)
            {
                case InstrumentTypeMajor.vbOnline:
                    validate = true;
                    switch (vbUnit.MinorType)
                    {
                        case InstrumentTypeMinor.vbOnline16:
                            ofd.Title = "Select vbOnline 16 Proflash File";
                            args.Type = ProflashUnits.Online16;
                            ofd.Filter = "vbOnline 16 Proflash (*.ldr)|*.ldr";
                            break;

                        case InstrumentTypeMinor.vbOnlineBachMann:
                            // The type is set before the refusal, but null is returned, so no
                            // entry is ever added for this group.
                            args.Type = ProflashUnits.Bachmann;
                            MessageBox.Show("Sorry you can not Bulk Proflash Bachmann units");
                            return null;

                        default:
                            ofd.Title = "Select vbOnline Proflash File";
                            args.Type = ProflashUnits.Online;
                            ofd.Filter = "vbOnline Proflash (*.bnm)|*.bnm";
                            break;
                    }

                    break;

                case InstrumentTypeMajor.VBX:
                    ofd.Title = "Select vbX Proflash File";
                    args.Type = ProflashUnits.vbX;
                    ofd.Filter = "vbX Proflash (*.mpf,*.image)|*.image;*.mpf";
                    break;

                case InstrumentTypeMajor.RangerStation:
                    MessageBox.Show("Sorry you can not Bulk Proflash RangerStation units");
                    return null;

                case InstrumentTypeMajor.Ranger:
                    ofd.Title = "Select Ranger Proflash File";
                    args.Type = ProflashUnits.Ranger;
                    MessageBox.Show("Sorry you can not Bulk Proflash Ranger units");
                    return null;
                default:
                    return null;
            }

            // Any result other than OK falls through to return null.
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                args.FileName = ofd.FileName;
                // The version comes from the file name only, using the pattern for this unit's
                // type.
                args.TargetVersion = this.GetVersionFromFilename(args.FileName, vbUnit);
                if (args.TargetVersion == null)
                {
                    MessageBox.Show("Unable to determine file Firmware version.\r\n" + args.FileName);
                    return null;
                }

                if (validate)
                {
                    string[] versions;
                    // Validate shows its own failure message and returns null data. In that case
                    // this method returns null without a second message.
                    args.ProflashData = this.Validate(File.ReadAllBytes(args.FileName), out versions, vbUnit);
                    if ((args.ProflashData != null) && (versions != null))
                    {
                        int count = versions.Length;
                        args.SupportedHWVersions = new int[count];
                        for (int i = 0; i < count; i++)
                        {
                            // Each entry is trimmed first. For a trailer ";x:3, 4", the strings
                            // "3" and " 4" become {3, 4}.
                            args.SupportedHWVersions[i] = ConvertExtend.ToInt32(versions[i].Trim());
                        }

                        return args;
                    }
                }
                else
                {
                    return args;
                }
            }

            return null;
        }

        /// <summary>
        /// Called repeatedly for each unit task. It hands off by major type and passes on the
        /// step's true/false result. Any exception becomes an "Exception:" error and finishes the
        /// task. Unknown unit types are marked Done straight away.
        /// </summary>
        public override bool ProcessPhase()
        {
            try
            {
                switch (this.MajorType)
                {
                    case InstrumentTypeMajor.vbOnline:
                        return this.ProflashvbOnline();

                    case InstrumentTypeMajor.VBX:
                        return this.ProflashvbX();

                    case InstrumentTypeMajor.RangerStation:
                        return this.ProflashvbRangerStation();

                    case InstrumentTypeMajor.Ranger:
                        return this.ProflashvbRanger();
                }
            }
            catch (Exception err)
            {
                this.Error = "Exception: " + err.Message;
                return true;
            }

            this.Done();
            return true;
        }

        /// <summary>
        /// Turns a file name into {major, minor, build}, using a pattern chosen by unit type. Only
        /// the file name part is matched, so folder names cannot affect the result. Returns null
        /// for a null name, no match, an unlisted type or minor type, or too few parts. Those parts
        /// trigger an IndexOutOfRangeException that the catch turns into null.
        /// </summary>
        private int[] GetVersionFromFilename(string fname, vbUnit vbUnit)
        {
            if (fname == null)
            {
                return null;
            }

            int[] versions = null;

            try
            {
                fname = Path.GetFileName(fname);

                Regex r;
                Match m;
                switch (vbUnit.MajorType)
                {
                    case InstrumentTypeMajor.RangerStation:
                    case InstrumentTypeMajor.Ranger:

                        // INFO_INDY_014_800_063_Proflash_v1_00_43b.mpf
                        r = new Regex(".*_v(?<version>[^.a-zA-Z]*)[a-zA-Z]*[.].*", RegexOptions.IgnoreCase);
                        // The version group takes characters up to the first dot or letter. The
                        // existing example yields "1_00_43", which splits on underscores to {1, 0,
                        // 43}; the trailing letter before the extension is dropped.
                        m = r.Match(fname);

                        if (m.Success)
                        {
                            string[] v = m.Groups["version"].Value.Split('_');
                            versions = new int[3];
                            versions[0] = ConvertExtend.ToInt32(v[0]);
                            versions[1] = ConvertExtend.ToInt32(v[1]);
                            versions[2] = ConvertExtend.ToInt32(v[2]);
                        }

                        break;
                    case InstrumentTypeMajor.vbOnline:

                        switch (vbUnit.MinorType)
                        {
                            case InstrumentTypeMinor.vbOnlineNormal:

                                r = new Regex("vb_online_V(?<version>[^.a-zA-Z]*)[a-zA-Z]*[.].*", RegexOptions.IgnoreCase);
                                m = r.Match(fname);
                                if (m.Success)
                                {
                                    // "vb_online_V0512_7.bnm" gives "0512_7", which has two parts.
                                    // 512 / 100 = 5 and 512 % 100 = 12. The build is set to -1, so
                                    // "_7" is ignored and later version checks accept any build.
                                    // Three parts such as "5_12_3" map directly to {5, 12, 3}.
                                    string[] ss = m.Groups["version"].Value.Split('_');
                                    versions = new int[3];
                                    if (ss.Length == 2)
                                    {
                                        versions[0] = ConvertExtend.ToInt32(ss[0]) / 100;
                                        versions[1] = ConvertExtend.ToInt32(ss[0]) % 100;
                                        versions[2] = -1;
                                    }
                                    else
                                    {
                                        versions[0] = ConvertExtend.ToInt32(ss[0]);
                                        versions[1] = ConvertExtend.ToInt32(ss[1]);
                                        versions[2] = ConvertExtend.ToInt32(ss[2]);
                                    }
                                }

                                break;
                            case InstrumentTypeMinor.vbOnline16:

                                r = new Regex(
                                    "vb_online16_(?<version>[^.a-zA-Z]*)[a-zA-Z]*[.].*",
                                    RegexOptions.IgnoreCase);

                                m = r.Match(fname);
                                if (m.Success)
                                {
                                    // Same split as vbOnlineNormal, but a two-part name keeps its
                                    // second part as the build. "vb_online16_0512_7.ldr" gives {5,
                                    // 12, 7}.
                                    string[] ss = m.Groups["version"].Value.Split('_');
                                    versions = new int[3];
                                    if (ss.Length == 2)
                                    {
                                        versions[0] = ConvertExtend.ToInt32(ss[0]) / 100;
                                        versions[1] = ConvertExtend.ToInt32(ss[0]) % 100;
                                        versions[2] = ConvertExtend.ToInt32(ss[1]);
                                    }
                                    else
                                    {
                                        versions[0] = ConvertExtend.ToInt32(ss[0]);
                                        versions[1] = ConvertExtend.ToInt32(ss[1]);
                                        versions[2] = ConvertExtend.ToInt32(ss[2]);
                                    }
                                }

                                break;
                        }

                        break;

                    case InstrumentTypeMajor.VBX:

                        // Here the version group stops at an underscore or letter and splits on
                        // dots. "unit_v1.2.3_rel.mpf" gives "1.2.3", which becomes {1, 2, 3}.
                        r = new Regex(".*_v(?<version>[^_a-zA-Z]*)[a-zA-Z]*[_].*", RegexOptions.IgnoreCase);
                        m = r.Match(fname);

                        if (m.Success)
                        {
                            string[] v = m.Groups["version"].Value.Split('.');
                            versions = new int[3];
                            versions[0] = ConvertExtend.ToInt32(v[0]);
                            versions[1] = ConvertExtend.ToInt32(v[1]);
                            versions[2] = ConvertExtend.ToInt32(v[2]);
                        }

                        break;
                }
            }
            catch
            {
                // Any parsing exception, such as a short split, yields null, which GetProflashArgs
                // reports as an undeterminable version.
                return null;
            }

            return versions;
        }

        /// <summary>
        /// Checks a proflash file and returns the bytes to send, with the supported hardware
        /// versions as an out parameter. The trailer after the last ';' is split off to give the
        /// hardware list, then the ';' and trailer are removed. vbOnlineNormal files are then
        /// decoded from hex records into binary, while vbOnline16 files are returned as raw bytes.
        /// Ranger and RangerStation files must also begin with a 48-byte header matching a fixed
        /// text. Every failure, including swallowed exceptions, ends in one message and a null
        /// return.
        /// </summary>
        private byte[] Validate(byte[] data, out string[] supportedHWVersions, vbUnit vbUnit)
        {
            supportedHWVersions = null;

            try
            {
                List<byte> bytes = new List<byte>();
                bytes.AddRange(data);

                // Validate proflash file
                int length, index = data.Length;
                string str;

                switch (vbUnit.MajorType)
                {
                    case InstrumentTypeMajor.vbOnline:
                        switch (vbUnit.MinorType)
                        {
                            case InstrumentTypeMinor.vbOnlineBachMann:

                                // bachmann proflash does not have a proflash header
                                break;
                            case InstrumentTypeMinor.vbOnlineNormal:
                                // A ';' at offset 0 or no ';' at all gives length <= 0, which is
                                // treated as a missing trailer.
                                length = bytes.LastIndexOf(Convert.ToByte(';'));
                                if (length > 0)
                                {
                                    // Example: 100 bytes with ';' at offset 90. The trailer is
                                    // read from offset 91 for 9 bytes. length then returns to 90,
                                    // and RemoveRange(90, 10) drops the ';' and the trailer.
                                    length += 1;
                                    str = Encoding.UTF8.GetString(data, length, index - length);
                                    // The 0x1A control character becomes a space so that Trim in
                                    // GetProflashArgs removes it. The hardware list is the text
                                    // after the first ':'.
                                    string s = str.Replace('\x1a', ' ').Split(':')[1];
                                    supportedHWVersions = s.Split(',');
                                    length -= 1;

                                    // trim the header (new Lines and all)
                                    bytes.RemoveRange(length, index - length);

                                    // decode hex file
                                    string strWork = Encoding.UTF8.GetString(bytes.ToArray());

                                    StringBuilder bf = new StringBuilder();
                                    // Each match is one record: ':' followed by 8 leading
                                    // characters, the data, and 2 final characters. Because data
                                    // is greedy, the crc group takes the last two characters
                                    // before the line break. Only the data groups are kept;
                                    // neither the address nor the crc is checked.
                                    Regex bfl2 = new Regex(
                                        "[:](?<address>[^:\n\r]{8})(?<data>[^:\n\r]*)(?<crc>[^:\n\r]{2})",
                                        RegexOptions.IgnoreCase);

                                    for (Match m = bfl2.Match(strWork); m.Success; m = m.NextMatch())
                                    {
                                        bf.Append(m.Groups["data"].Value);
                                    }

                                    bf.Remove(0, 4); // remove the fist 2 bytes which are saved on the base system for update finished. 
                                    int i; 
                                    // The hex text is decoded into the image sent in VBusProFlash.
                                    // The out count is not used.
                                    return HexEncoding.GetBytes(bf.ToString(), out i);
                                }

                                break;
                            case InstrumentTypeMinor.vbOnline16:
                                length = bytes.LastIndexOf(Convert.ToByte(';'));
                                if (length > 0)
                                {
                                    length += 1;
                                    str = Encoding.UTF8.GetString(data, length, index - length);
                                    string s = str.Replace('\x1a', ' ').Split(':')[1];
                                    supportedHWVersions = s.Split(',');
                                    length -= 1;

                                    // trim the header (new Lines and all)
                                    bytes.RemoveRange(length, index - length);

                                    return bytes.ToArray();
                                }

                                break;
                        }

                        break;

                    case InstrumentTypeMajor.RangerStation:
                        // The first 48 bytes, trimmed and compared ignoring case, identify the
                        // file type. Any exception thrown here, such as from a file shorter than
                        // 48 bytes, is swallowed by the catch below.
                        str = Encoding.UTF8.GetString(data, 0, 48).Trim();
                        bytes.RemoveRange(0, 48);
                        index -= 48;

                        if (string.Compare(str, "TELVERIA INSTRUMENTS LTD BASESTATION PROFLASH", true) == 0)
                        {
                            // After the header is removed, positions in bytes are 48 lower than in
                            // data, so the trailer is read from data at length + 48. Example: 200
                            // bytes with ';' at data offset 180. In bytes it sits at 132, so the
                            // trailer is data 181 to 199. RemoveRange(132, 152 - 132) drops the
                            // ';' and those 19 bytes.
                            length = bytes.LastIndexOf(Convert.ToByte(';'));
                            if (length > 0)
                            {
                                length += 1;
                                str = Encoding.UTF8.GetString(data, length + 48, data.Length - (length + 48));
                                // No 0x1A replacement is done on this path. The hardware list is
                                // still the text after the first ':'.
                                string s = str.Split(':')[1];
                                supportedHWVersions = s.Split(',');
                                length -= 1;

                                // trim the header (new Lines and all)
                                bytes.RemoveRange(length, index - length);

                                return bytes.ToArray();
                            }
                        }

                        break;
                    case InstrumentTypeMajor.Ranger:
                        str = Encoding.UTF8.GetString(data, 0, 48).Trim();
                        bytes.RemoveRange(0, 48);
                        index -= 48;

                        if (string.Compare(str, "TELVERIA INSTRUMENTS LTD WISS PROFLASH", true) == 0)
                        {
                            // Same offset handling as the RangerStation branch: the 48-byte header
                            // shift is added back when reading the trailer from data.
                            length = bytes.LastIndexOf(Convert.ToByte(';'));
                            if (length > 0)
                            {
                                length += 1;
                                str = Encoding.UTF8.GetString(data, length + 48, data.Length - (length + 48));
                                string s = str.Split(':')[1];
                                supportedHWVersions = s.Split(',');
                                length -= 1;

                                // trim the header (new Lines and all)
                                bytes.RemoveRange(length, index - length);

                                return bytes.ToArray();
                            }
                        }

                        break;
                }
            }
            catch
            {
            }

            // Reached by every path that did not return data: the Bachmann case, a missing
            // trailer, a header mismatch, an unlisted type and any swallowed exception.
            MessageBox.Show("Sorry Failed to decode Proflash File");
            return null;
        }

        /// <summary>
        /// Prompts once per group of units that can share a file: the same major type, and for
        /// vbOnline also the same minor type. It collects the chosen arguments into one list.
        /// Example: units [vbOnline16 A, vbX B, vbOnline16 C] give a prompt for A, which removes A
        /// and C, then a prompt for B. Returns null if every prompt was cancelled or refused.
        /// </summary>
        public override object[] Initialize(List<vbUnit> vbUnitList)
        {
            List<ProflashArgs> args = new List<ProflashArgs>();

            List<vbUnit> tempList = new List<vbUnit>();
            tempList.AddRange(vbUnitList);

            while (tempList.Count > 0)
            {
                // The loop always ends: this unit matches itself at index 0 and is removed in the
                // pass below, so each iteration shrinks the list.
                vbUnit unit = tempList[0];

                // maybe the proflash could be done sync so just do it once if all the units are the same
                ProflashArgs a = this.GetProflashArgs(unit);
                // Groups whose prompt returned null are still removed below, so they are not asked
                // about again and get no entry in the list.
                if (a != null)
                {
                    args.Add(a);
                }

                // remove all the similar unit types
                for (int i = 0; i < tempList.Count; i++)
                {
                    if (unit.MajorType == tempList[i].MajorType)
                    {
                        if (unit.MajorType == InstrumentTypeMajor.vbOnline)
                        {
                            if (unit.MinorType == tempList[i].MinorType)
                            {
                                tempList.Remove(tempList[i]);
                                // Removing an item shifts the next one into position i, so
                                // stepping back keeps it from being skipped.
                                i--;
                            }
                        }
                        else
                        {
                            tempList.Remove(tempList[i]);
                            i--;
                        }
                    }
                }
            }

            // if they have selected a proflash execute
            if (args.Count > 0)
            {
                // The whole list is wrapped as the single element of the returned array.
                return new object[] { args };
            }

            return null;
        }

        /// <summary>
        /// No work is done after the tasks have run.
        /// </summary>
        public override void Finalize(object[] args, List<BulkTask> taskList)
        {
        }

        #endregion
    }
}
