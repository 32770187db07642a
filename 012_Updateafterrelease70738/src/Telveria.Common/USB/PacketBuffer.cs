using System;
using System.Text;

namespace Telveria.USBComms
{
    /// <summary>
    /// A packet carried in an LTCP-Tiny command line: its bytes written as hex digits
    /// </summary>
    public class PacketBuffer
    {
        private readonly byte[] _Data;

        /// <summary>the packet of a received command line (no bytes if the line is not hex)</summary>
        public PacketBuffer( string line )
        {
            line = ( line ?? "" ).Trim();
            _Data = new byte[ line.Length / 2 ];
            try
            {
                for( int i = 0 ; i < _Data.Length ; i++ )
                    _Data[ i ] = Convert.ToByte( line.Substring( i * 2 , 2 ) , 16 );
            }
            catch( FormatException )
            {
                _Data = new byte[ 0 ];
            }
        }

        public byte[] Data
        {
            get { return _Data; }
        }

        public override string ToString()
        {
            return ToHex( _Data );
        }

        /// <summary>the bytes as hex digits, as a command line carries them</summary>
        public static string ToHex( byte[] data )
        {
            StringBuilder sb = new StringBuilder( data.Length * 2 );
            foreach( byte b in data )
                sb.Append( b.ToString( "X2" ) );
            return sb.ToString();
        }
    }
}
