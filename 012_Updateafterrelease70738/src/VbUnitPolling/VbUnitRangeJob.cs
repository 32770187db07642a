/*
 * Under the vbOnline's SyncRoot lock, the constructor gathers Ranger entries from its response
 * buffer. If the buffer count differs from o, it clears the buffer, sends a fixed poll command and
 * keeps sending messages while calculated order responses exceed processed ones. It then moves all
 * buffered lists into Rangers and resets the unit state. ProcessPhase does no work.
 */
using System;
using System.Collections.Generic;


using Telveria.Common;
using Telveria.Common.Threading;
using Telveria.Protocol.VBPC;
using System.CodeDom;

namespace VbUnitPolling


{
    internal  class VbUnitRangeJob : ThreadJob
    {
        
        private static byte[] PollCommand = new byte[] { 0xFA, 0xB2, 0x01, 0x01, 0x00, 0x00, 0x00, 02, 0x33, 0x01, 0xFE, 0xFF };
        private Boolean active = true;

        private vbUnit unit = null;
        private List<Ranger> rangers = new List<Ranger>();
        private long lastPollTicks = 0;
        private int index = 0;
        public VbUnitRangeJob(vbOnline e, long o):base("",1000,10000)
        {

            // ORDER TYPE PACKETS ARE LIKELY TO GET REARRANGED
            // SO MAKE SURE STAY ON PC POLL UNTIL ALL ARE 
            // RECEIVED.

            lock (e.SyncRoot)
            {
                unit = e.VB;
                Boolean pending = true;
                lock (e.resp)
                {
                    // A count equal to o means no poll is sent, and the existing entries are taken
                    // as they are.
                    if (e.resp.Count == o)
                        pending = false;
                    else
                        e.resp.Clear();
                }
                if (pending)
                    e.VB.sendBytes(e.SN_LOW, e.SN_HIGH, PollCommand, 0, PollCommand.Length);

                // A message is sent while calculated responses exceed processed ones and the unit
                // is either not in WAIT_FOR_RESPONSE or MaxInterval ms have passed since
                // lastPollTicks. A negative send result keeps the loop going. Waiting inside the
                // interval instead sets calculated equal to processed, so the next pass ends the
                // loop.
                while (pending)
                {
                    if ((pending = (unit.Order_Calculated_Responses > unit.Order_Processed))
                        && !((pending = pending && (unit.State == vbUnit_State.WAIT_FOR_RESPONSE))
                        && !(pending = pending && !(lastPollTicks + MaxInterval * TimeSpan.TicksPerMillisecond <= DateTime.Now.Ticks))))
                    {
                        pending = unit.vbX.sendMessage(unit.SN_LOW, unit.SN_HIGH, 10) < 0;
                        // The elapsed-interval check above measures from this timestamp.
                        lastPollTicks = DateTime.Now.Ticks;
                        continue;
                    }
                    if (unit.Order_Calculated_Responses > unit.Order_Processed)
                        unit.Order_Calculated_Responses = unit.Order_Processed;
                    else pending = false;
                }

                rangers.Clear ();
                lock (e.resp)
				{
					// Every key's list is appended to rangers and then emptied, while the keys
					// themselves stay in the dictionary.
					foreach (int c in e.resp.Keys)
					{
						rangers.AddRange (e.resp [c]);
						e.resp [c].Clear ();
					}
				}
                unit.State = vbUnit_State.NONE;
            }
        }
        public int Index
        {
            get { return index; }
            set { index = value; }
        }
        public bool IsActive
        {
            get { return active; }
        }
        public vbUnit Unit
        {
            get { return unit; }
        }
        public List<Ranger> Rangers
        {
            get { return rangers; }
        }
        public override bool ProcessPhase()
        {
            return true;
        }
    }
}
