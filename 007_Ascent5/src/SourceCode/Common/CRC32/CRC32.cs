using System;

namespace Telveria.Common.CRC
{
/// <summary>
/// This implements a 32-bit CRC calculation against a byte array.
/// Each instance of this object will have its own unique CRC
/// associated with the data you've presented.
/// </summary>
   public class CRC32
   {
      #region Constructor

      /// <summary>
      /// Builds the lookup table for this CRC32 and stores the
      /// CRC32 info internally for the life of this instance.
      /// </summary>
      public CRC32( )
      {

         if ( !_CRCSetup )
         {

            lock ( _LockObject )
            {

               if ( !_CRCSetup )
               {

                  int iBitLoop ;
                  uint x;

                  for ( int index = 0 ;
                        index < 256 ;
                        index++ )
                  {

                     x = (uint)( index << 24 );

                     for ( iBitLoop = 8 ;
                           iBitLoop > 0 ;
                           iBitLoop -- )
                     {
                        x = (uint)( ( ( x & 0x80000000 ) == 0x80000000 ) ? ( x << 1 ) ^ CRC32_POLY : ( x << 1 ) ) ;
                     }

                     CRC32Table[index] = x;
                  }
                  _CRCSetup = true;
               }
            }
         }
      }
      #endregion

      #region To String conversion

      /// <summary>
      /// This class overrides the ToString method to provide a quick
      /// way of displaying the CRC value of the class when doing
      /// debugging displays.
      /// </summary>
      /// <returns>
      /// This method will return a hex string that is
      /// the accumulated CRC32.
      /// </returns>
      public override string ToString( )
      {
         return string.Format("{0:x2}", _CRCInfo);
      }
      #endregion


      #region Public Methods
      /// <summary>
      /// This method is present to allow access to the
      /// encapsulated CRC value that has accumulated.
      /// </summary>
      public uint CRC
      {
         get { return _CRCInfo; }
      }

      /// <summary>
      /// This method is present to allow access to the
      /// encapsulated CRC value that has accumulated.
      /// </summary>
      public byte[] GetBytes
      {
         get {
            return new[]
                      {
                         (byte)( CRC >> 24 & 0xFF),
                         (byte)( CRC >> 16 & 0xFF),
                         (byte)( CRC >> 8 & 0xFF),
                         (byte)( CRC & 0xFF),
                      } ;
         }
      }

      public void Add ( byte[] data )
      {
         if ( data != null )
         {
            uint crc_info = _CRCInfo;
            int length = data.Length;
            for ( int index = 0 ;
                  index < length ;
                  index++ )
            {
               crc_info = (CRC32Table[(crc_info >> 24) ^ data[index]]) ^ (crc_info << 8);
            }
            _CRCInfo = crc_info;
         }
      }

      public void Add ( byte[] data, int start, int len )
      {
         if ( data != null )
         {
            uint crc_info = _CRCInfo;
            for ( int index = start ; index < ( len + start ) ; index++ )
            {
               crc_info = (CRC32Table[(crc_info >> 24) ^ data[index]]) ^ (crc_info << 8);
            }
            _CRCInfo = crc_info;
         }
      }

      public void Add ( string data )
      {
         byte[]b = System.Text.Encoding.ASCII.GetBytes(data);
         Add(b);
      }

      public void Add7Bit(byte[] data)
      {
         if (data != null)
         {
            uint crc_info = _CRCInfo;
            int length = data.Length;
            for (int index = 0;
                      index < length;
                      index++)
            {
               crc_info = (CRC32Table[(crc_info >> 24) ^ data[index]]) ^ (crc_info << 7);
            }
            _CRCInfo = crc_info;
         }
      }

      public void Add7Bit(byte[] data, int start, int len)
      {
         if (data != null)
         {

            uint crc_info = _CRCInfo;
            for (int index = start; index < (len + start); index++)
            {
               crc_info = (CRC32Table[(crc_info >> 24) ^ data[index]]) ^ (crc_info << 7);

            }
            _CRCInfo = crc_info;
         }
      }

      public string CRC32String ( string data )
      {
         byte[] btDatBuf = System.Text.Encoding.ASCII.GetBytes(data);
         Add(btDatBuf);
         return string.Format("{0:x2}", _CRCInfo);
      }

      public byte[] CRC32Bytes ( byte[] data )
      {
         Add(data);
         return GetBytes;
      }

      #endregion
      #region Static Methods

      #region CRCSTring - Single Instance Static Return String
      /// <summary>
      /// Takes a byte array and returns the CRC of it. If you have
      /// multiple calls, you should be using the non-static version
      /// of this object instead.
      /// </summary>
      /// <param name="data">The byte array to do the CRC calculation against</param>
      /// <returns>The accumulated CRC of the data</returns>
      public static uint GetCRC ( byte[] data )
      {
         CRC32 newCRC = new CRC32();
         newCRC.Add(data);
         return newCRC.CRC;
      }

      #endregion

      #endregion
      #region Class Variables

      private readonly  object _LockObject                                    = new object();
      private const int        CRC32_POLY                                     = 0x04C11DB7;
      private static    bool   _CRCSetup                                      = false;
      private static readonly uint[] CRC32Table = new uint[0x100] ;
      private           uint   _CRCInfo                                       = 0xFFFFFFFF;

      #endregion
   }
}
