using System;
using System.IO;
using System.Text;
using System.Security.Cryptography;


namespace Telveria.Common.Zip
{
    public class EFile:Stream
    {
        Stream _stream=null; // Track the data stream being used.
        readonly long offset=0; // Position in the passed in stream
        byte[] passEnc=null; // The Password Encoding Bytes

        bool encrypted=false; // Is it encrypted?
        EFileEnc mode=EFileEnc.unknown; // Encryption type.
        byte[] buffer=null; // Operations are performed on buffer.
        int buffersize=0; // Size of the buffer.
        int bufferpos=0; // Position within the buffer... 


        // Opened file streams.
        public EFile(string path, FileMode mode, FileAccess fileAccess)
        {
            _stream=File.Open(path,mode,fileAccess);
            LocalInitFunction(mode);
        }


        public EFile(string path, FileMode mode)
        {
            _stream=File.Open(path,mode);
            LocalInitFunction(mode);
        }


        public EFile(Stream path, FileMode mode)
        {
            // The stream should be passed in fully wound and ready...
            _stream=path;
            LocalInitFunction(mode);
        }

        public EFile(Stream path)
        {
            // The stream should be passed in fully wound and ready...
            _stream=path;
            LocalInitFunction(FileMode.Open);
        }


        // Initialization Function
        void LocalInitFunction(FileMode m)
        {
            switch(m)
            {
            case FileMode.Create:
            case FileMode.CreateNew:
                break;
            case FileMode.Truncate:
            case FileMode.Open:
            case FileMode.OpenOrCreate:
            default:
                {
                    break;
                }
            }
        }


        // Pass in the Password for this File.
        public void SetPassword(string value)
        {
            SetPassword(value,EFileEnc.normal);
        }


        // Pass in the Prefered Encryption Mode.
        public void SetPassword(string value, EFileEnc mode)
        {
            // mode= prefered encryption method! This is the preffered method... PDM Files have
            // a flag that records the encryption method and mode. However, it is not gueranteed
            // to always be used.
            this.mode = mode;

            if(value != null)
            {
                if(mode != EFileEnc.none)
                {
                    if(passEnc == null)
                    {
                        MD5 md5 = new MD5CryptoServiceProvider();
                        byte[] data = md5.ComputeHash(UTF32Encoding.Unicode.GetBytes(
                                                          "ENCRYPTION_KEY_PLACEHOLDER"));
                        passEnc = new byte[32];
                        for(int i = 0;i < 16;i++)
                        {
                            passEnc[i] = data[i];
                            passEnc[31 - i] = data[i];
                        }
                    }
                    byte[] password = UTF32Encoding.Unicode.GetBytes(value);
                    for(int j = 0;j < 16;j++)
                    {
                        password[(j%password.Length)] =
                            (byte)(((password[j%password.Length])
                                    +(password[j%password.Length]*12)) % 0xFF);
                        passEnc[j + 16] = password[(j%password.Length)];
                    }
                    encrypted = true;
                }
                else encrypted = false;
            }
            else encrypted = false;
        }


        // To Implement the Stream Class.
        public override bool CanRead
        {
            get
            {
                return _stream.CanRead;
            }
        }


        public override bool CanSeek
        {
            get { return _stream.CanSeek; }
        }

        public override bool CanWrite
        {
            get
            {
                return _stream.CanWrite;
            }
        }


        // Overriding the Stream.Position Routine allows for easier transition to the PDM File systm
        // later with the removal a  b/AND operation.
        public override long Position
        {
            get
            {
                return _stream.Position - offset;
            }
            set
            {
                if(value < 0) value = 0;
                if(value > (Length)) value = Length;
                _stream.Position = value + offset;
            }
        }


        // Overriding the Stream.Length Routine allows for more complex processing later
        public override long Length
        {
            get { return _stream.Length; }
        }


        public override long Seek(long offset, SeekOrigin origin)
        {
            if(origin == SeekOrigin.Begin) Position = offset;
            if(origin == SeekOrigin.Current) Position = Position + offset;
            if(origin == SeekOrigin.End) Position = Length + offset;
            return Position;
        }


        public override void SetLength(long value)
        {
        }

        public override void Close()
        {
            _stream.Close();
        }

        public override void Flush()
        {
            _stream.Flush();
        }

        #region PDM File Encoder

        /// <summary>
        /// Reads a specific number of bytes from the stream.
        /// Moves the stream pointer past the data, not before,
        /// not after.
        /// </summary>
        public override int Read(byte[] buffer, int offset, int count)
        {
            int k = 0;
            while(Position < Length && (k < count))
            {
                long pos = Position;
                int n = _stream.Read(buffer,offset + k, count - k);
                if(encrypted==true)
                    for(int i = 0;i < n;i++)
                        buffer[offset + k + i] = (byte)(passEnc[(pos + i) % passEnc.Length] ^ buffer[offset + k + i]);
                k += n;
            }
            return k;
        }


        /// <summary>
        /// ReadByte opterates on EFile's with a single byte buffer. Slower than
        /// a general read of multiples.
        /// </summary>
        /// <returns>-1 if stream position is at the end of buffer.
        /// 	   value 0-255 read from the stream
        /// </returns>
        public override int ReadByte()
        {
            {
                int b;
                long pos = Position;
                if(this._stream.Position < this.Length)
                    b = (int)this._stream.ReadByte();
                else b = -1;
                if(b != -1 && encrypted==true)
                    b = passEnc[pos % passEnc.Length] ^ b;
                return b;
            }
        }

        //  PDM FILE HANDLING & ENCYPTION/ENCIPHERMENT
        /// <summary>
        /// Writes the buffer to the file at the current streamPosition.
        /// Enciphers/Incrypts the data if necessary.
        /// Only matching datasizes are spported at this time!
        /// </summary>
        /// <param name="buffer">Byte Array to Write</param>
        /// <param name="offset">Start position within Array</param>
        /// <param name="count">Number of Bytes to Write</param>
        public override void Write(byte[] buffer, int offset, int count)
        {
            for(int i = 0;i < count;i++)
                WriteByte(buffer[offset + i]);
        }


        /// <summary>
        /// Writes the value to the file at the current streamPosition.
        /// Enciphers/Incrypts the data if necessary.
        /// Only matching datasizes are spported at this time!
        /// </summary>
        /// <param name="value">Value to Write</param>
        public override void WriteByte(byte value)
        {
            {
                if(encrypted==true)
                {
                    value = (byte)(passEnc[Position % passEnc.Length] ^ value);
                }
                _stream.WriteByte(value);
            }
        }


        /// <summary>
        /// Returns the entire contents of the file as a byte array.
        /// </summary>
        /// <returns>byte[]</returns>
        public byte[] ReadALL()
        {
            byte[] data = new byte[Length];
            Seek(0, SeekOrigin.Begin);
            Read(data, 0, (int)Length);

            return data;
        }


        #endregion
    }
}
