/*
 * Holds one slip stream's sequence ID, type, size limit and location, and orders these records by
 * sequence ID through its own comparer.
 */
using System.Collections.Generic;

namespace Telveria.Common.IO
{
	internal class SlipStreamInfo : IComparer<SlipStreamInfo>
	{
		public int				_SequenceID;
		public SlipStreamType		_SlipStreamType;
		public long				_SizeLimit;
		public string				_Location = "";

		internal SlipStreamInfo(int sequenceID, SlipStreamType slipStreamType, long sizeLimit, string location)
		{
			_SequenceID	= sequenceID;
			_SlipStreamType	= slipStreamType;
			_SizeLimit		= sizeLimit;
			_Location		= location;
		}

		public override string ToString()
		{
			return "SSInfo: " + _SequenceID +": " + _SlipStreamType + " limit=" + _SizeLimit;
		}

		#region IComparer Members

		/// <summary>
		/// Sorts ascending by sequence ID. For example, x=3 and y=5 returns -2, so x comes first.
		/// The comparer instance's own fields play no part in the result.
		/// </summary>
		public int Compare(SlipStreamInfo x, SlipStreamInfo y)
		{
			return x._SequenceID - y._SequenceID;
		}

		#endregion
	}
}
