/*
 * Adapts an LTCPTiny link to the NetTransport contract. Reads, flushes, closing and the byte count
 * go straight to the wrapped object. Both send overloads retry a refused write in a short sleep
 * loop before giving up. The readiness flags are constant, so callers are never held back before a
 * send or receive.
 */
using Telveria.Common.Network;

namespace Telveria.USBComms
{
  using System.Threading;

  public class NetTransportUSB : NetTransport
  {
    #region constructors
    public NetTransportUSB(LTCPTiny usb) : base()
    {
      targetTransport_ = usb;
    }
    #endregion

    #region internal methods
    public override string ToString()
    {
      if (Error != string.Empty)
      {
        return "<NetTransportUSB>Error:" + Error + "</NetTransportUSB>";
      }

      return "NetTransportUSB";
    }
    #endregion

    #region vbXiComms.NetTransport Properties and Methods
    /// <summary>
    /// Reports the wrapped link's own error, not the timeout text that the send loops store in
    /// Error and that ToString shows.
    /// </summary>
    public override string LastError
    {
      get
      {
        return TargetTransport.LastError;
      }
    }

    public override bool AllowSendingInitialPacket
    {
      get
      {
        return true;
      }
    }

    public override bool ReadyToSend
    {
      get
      {
        return true;
      }
    }

    public override bool ReadyToReceive
    {
      get
      {
        return true;
      }
    }

    public override int Available
    {
      get
      {
        return TargetTransport.Available;
      }
    }

    /// <summary>
    /// Retries until the link accepts the packet. The counter passes 50 on the 51st refusal, so a
    /// timeout comes after 51 attempts and 50 pauses of 5 ms, about 250 ms of sleeping, during
    /// which the calling thread is blocked.
    /// </summary>
    public override bool SendData(byte[] vBusData)
    {
      int tryLoopCount_ = 0;

      while (!TargetTransport.SendData(vBusData))
      {
        if (++tryLoopCount_ > 50)
        {
          Error = "SendData:Time Out";
          return false;
        }

        Thread.Sleep(5);
      }

      return true;
    }

    /// <summary>
    /// Same retry rule as the whole-array overload, applied to the slice of size bytes starting at
    /// offset.
    /// </summary>
    public override bool SendData(byte[] data, int offset, int size)
    {
      int tryLoopCount_ = 0;

      while (!TargetTransport.SendData(data, offset, size))
      {
        if (++tryLoopCount_ > 50)
        {
          Error = "SendData:Time Out";
          return false;
        }

        Thread.Sleep(5);
      }

      return true;
    }

    public override int GetByte()
    {
      return TargetTransport.GetByte();
    }

    public override int ReadData(byte[] data, int offset, int size)
    {
      return TargetTransport.ReadData(data, offset, size);
    }

    public override void Flush()
    {
      TargetTransport.Flush();
    }

    public override void Close()
    {
      TargetTransport.Close();
    }
    #endregion

    #region property
    public LTCPTiny TargetTransport
    {
      get { return targetTransport_; }
    }

    private LTCPTiny targetTransport_;
    #endregion
  }
}
