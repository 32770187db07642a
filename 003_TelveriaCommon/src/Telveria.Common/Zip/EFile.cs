/*
 * Wraps another stream and XORs each byte read or written with a repeating key, which SetPassword
 * builds by hashing the password's UTF-8 bytes. The path and Stream-with-mode constructors go
 * through Setup, which writes a signature for a new file or checks it and reads a mode byte for an
 * existing one, so the logical stream starts after those header bytes. The plain Stream
 * constructor adds no header and leaves the data unencoded. The key offset _PasswordPos moves one
 * step per data byte and wraps, so reads, writes and seeks must keep it in step with the data
 * position.
 */
using System.Collections.Generic;
using System;
using System.Security.Cryptography;
using System.Text;
using System.IO;

namespace Telveria.Common.Zip
{
    public class EFile : Stream
    {
        Stream _EncodeFile;
        /// <summary>
        /// Position of the wrapped stream when it was handed in; stays 0 for the path constructors
        /// and is subtracted when Seek recomputes the key offset.
        /// </summary>
        readonly long _BaseOffset;

        EFileEnc _PasswordMode = EFileEnc.SHA1;
        const string HEADER_EFX = "EFX";
        /// <summary>
        /// Built once and shared by all instances: one fixed byte followed by the character codes
        /// of HEADER_EFX, four bytes in all.
        /// </summary>
        static byte[] _HeaderFile;
        /// <summary>
        /// Set only for a newly created file, so the first Write or WriteByte emits the mode byte;
        /// deferring it lets SetPassword choose the mode after construction.
        /// </summary>
        bool _JustOpen;
        byte[] _PasswordData;
        /// <summary>
        /// Key length and the index of the key byte for the next data byte; a length of 0 means no
        /// password has been set.
        /// </summary>
        int _PasswordMax, _PasswordPos;
        int _HeaderSize; // header and mode byte before the data (none for EFile(Stream))

        #region BASE IMPLEMENTATION

        public EFile(string path, FileMode mode, FileAccess fileAccess)
        {
            _EncodeFile = new FileStream(path, mode, fileAccess);
            Setup(mode);
        }
        public EFile(string path, FileMode mode)
        {
            _EncodeFile = new FileStream(path, mode);
            Setup(mode);
        }
        public EFile(Stream path, FileMode mode)
        {
            _EncodeFile = path;
            _BaseOffset = _EncodeFile.Position;
            Setup(mode);
        }
        /// <summary>
        /// No header is read or written, _HeaderSize stays 0, and the mode is NONE until
        /// SetPassword gives one.
        /// </summary>
        public EFile(Stream path)
        {
            _EncodeFile = path;
            _BaseOffset = _EncodeFile.Position;
            _PasswordMode = EFileEnc.NONE;
        }
        void Setup(FileMode mode)
        {
            int kk;
            if (_HeaderFile == null)
            {
                _HeaderFile = new byte[HEADER_EFX.Length + 1];
                _HeaderFile[0] = 250;
                for (kk = 0; kk < HEADER_EFX.Length; kk++)
                    _HeaderFile[kk + 1] = Convert.ToByte(HEADER_EFX[kk]);
            }
            // Signature plus mode byte, so 5; Position, Length, Seek and SetLength shift by this
            // amount.
            _HeaderSize = _HeaderFile.Length + 1;
            switch (mode)
            {
                case FileMode.CreateNew:
                case FileMode.Create:
                    // новый файл - пишем заголовок
                    _EncodeFile.Write(_HeaderFile, 0, _HeaderFile.Length);
                    _JustOpen = true;
                    break;
                // The stored mode byte replaces the default, so SetPassword(string) reuses the
                // mode the file was written with.
                case FileMode.Open:
                    // существующий файл
                    byte[] data = new byte[_HeaderFile.Length];
                    // If these bytes differ from the signature, the underlying stream is closed
                    // before the exception.
                    _EncodeFile.Read(data, 0, _HeaderFile.Length);
                    // проверим заголовок
                    for (kk = 0; kk < _HeaderFile.Length; kk++)
                        if (_HeaderFile[kk] != data[kk])
                        {
                            Close();
                            throw new Exception("EFile: File not encoded");
                        }
                    // получим данные кодировки
                    _PasswordMode = (EFileEnc)_EncodeFile.ReadByte();
                    break;
                default:
                    Close();
                    throw new Exception("EFile: File Mode not supported");
            }
        }
        #endregion

        #region SETTINGS
        /// <summary>
        /// Установка пароля для шифрования потока
        /// </summary>
        /// <param name="value">Заданный пароль</param>
        public void SetPassword(string value)
        {
            SetPassword(value, _PasswordMode);
        }
        /// <summary>
        /// The key is the hash of the password's UTF-8 bytes, or the bytes themselves for Clear;
        /// values not listed use SHA1. The key offset restarts at 0, so the next byte uses key byte
        /// 0 whatever the current position.
        /// </summary>
        public void SetPassword(string value, EFileEnc mode)
        {
            _PasswordMode = mode;
            _PasswordData = System.Text.Encoding.UTF8.GetBytes(value);
            HashAlgorithm ha = null;
            switch (mode)
            {
                case EFileEnc.MD5:
                    ha = new MD5CryptoServiceProvider();
                    break;
                default:
                case EFileEnc.SHA1:
                    ha = new SHA1Managed();
                    break;
                case EFileEnc.SHA256:
                    ha = new SHA256Managed();
                    break;
                case EFileEnc.SHA384:
                    ha = new SHA384Managed();
                    break;
                case EFileEnc.SHA512:
                    ha = new SHA512Managed();
                    break;
                case EFileEnc.RIPEMD160:
                    ha = new RIPEMD160Managed();
                    break;
                case EFileEnc.Clear:
                    break;
            }
            if (ha != null)
                _PasswordData = ha.ComputeHash(_PasswordData);
            _PasswordMax = _PasswordData.Length;
            _PasswordPos = 0;
        }
        #endregion

        #region STREAMS
        public override bool CanRead { get { return _EncodeFile.CanRead; } }
        public override bool CanSeek { get { return _EncodeFile.CanSeek; } }
        public override bool CanWrite { get { return _EncodeFile.CanWrite; } }
        public override long Position
        {
            // With a 5-byte header, an underlying position of 25 reads as 20.
            get { return _EncodeFile.Position - _HeaderSize; }
            set { Seek(value, SeekOrigin.Begin); }
        }
        public override long Length { get { return _EncodeFile.Length - _HeaderSize; } }
        /// <summary>
        /// Each origin moves the underlying stream and re-aligns the key offset, and returns the
        /// underlying stream's own position.
        /// </summary>
        public override long Seek(long offset, SeekOrigin origin)
        {
            long pos = offset;
            switch (origin)
            {
                case SeekOrigin.Begin:
                    // With a 20-byte key and _BaseOffset 0, offset 45 gives key offset 5.
                    pos += _HeaderSize;
                    // пример пароля в 2 сивола: 0,1, если заходимся к 2,3 - то логически у нас будет => 0,1
                    if (_PasswordMax > 0)
                        _PasswordPos = (int)((offset - _BaseOffset) % _PasswordMax);
                    break;
                case SeekOrigin.Current:
                    if (_PasswordMax == 0) break;
                    // The move is reduced modulo the key length, then wrapped into 0..length-1:
                    // key offset 3 moved by -5 with a 20-byte key becomes 18.
                    _PasswordPos += (int)(offset % _PasswordMax);
                    while (_PasswordPos < 0) _PasswordPos += _PasswordMax;
                    while (_PasswordPos >= _PasswordMax) _PasswordPos -= _PasswordMax;
                    break;
                case SeekOrigin.End:
                    // The end position is known only after seeking, so the key offset comes from
                    // the result, less the header and base offset.
                    long endPos = _EncodeFile.Seek(pos, origin);
                    if (_PasswordMax > 0)
                        _PasswordPos = (int)((endPos - _HeaderSize - _BaseOffset) % _PasswordMax);
                    return endPos;
            }
            return _EncodeFile.Seek(pos, origin);
        }
        public override void SetLength(long value)
        {
            _EncodeFile.SetLength(value + _HeaderSize);
        }
        public override void Close()
        {
            if (_EncodeFile != null)
            {
                _EncodeFile.Close();
                _EncodeFile = null;
            }
        }
        public override void Flush()
        {
            if (_EncodeFile != null)
                _EncodeFile.Flush();
        }
        #endregion

        #region CODEC_IO
        public override int Read(byte[] buffer, int offset, int count)
        {
            if (_PasswordMax == 0 && _PasswordMode != EFileEnc.NONE)
                throw new Exception("EFile: Call 'setPassword(..)' first");
            int result = _EncodeFile.Read(buffer, offset, count);
            if (_PasswordMode != EFileEnc.NONE)
            {
                // Only the bytes actually read are decoded in place, each with the next key byte.
                for (int kk = 0; kk < result; kk++)
                {
                    buffer[offset] = (byte)(buffer[offset] ^ _PasswordData[_PasswordPos++]);
                    offset++;
                    if (_PasswordPos >= _PasswordMax) _PasswordPos = 0;
                }
            }
            return result;
        }
        public override int ReadByte()
        {
            if (_PasswordMax == 0 && _PasswordMode != EFileEnc.NONE)
                throw new Exception("EFile: Call 'setPassword(..)' first");
            int result = _EncodeFile.ReadByte();
            // End of stream (-1) is returned as is and does not advance the key.
            if (result != -1 && _PasswordMode != EFileEnc.NONE)
            {
                result = result ^ _PasswordData[_PasswordPos++];
                if (_PasswordPos >= _PasswordMax) _PasswordPos = 0;
            }
            return result;
        }
        public override void Write(byte[] buffer, int offset, int count)
        {
            if (_PasswordMax == 0 && _PasswordMode != EFileEnc.NONE)
                throw new Exception("EFile: Call 'setPassword(..)' first");
            // The first write to a new file puts the mode byte right after the signature.
            if (_JustOpen)
            {
                _EncodeFile.WriteByte((byte)_PasswordMode);
                _JustOpen = false;
            }
            if (_PasswordMode == EFileEnc.NONE)
            {
                _EncodeFile.Write(buffer, offset, count);
                return;
            }
            // Encoded into a new buffer, so the caller's array is not changed.
            byte[] writedata = new byte[count];
            for (int kk = 0; kk < count; kk++)
            {
                writedata[kk] = (byte)(buffer[offset++] ^ _PasswordData[_PasswordPos++]);
                if (_PasswordPos >= _PasswordMax) _PasswordPos = 0;
            }
            _EncodeFile.Write(writedata, 0, count);
        }

        public override void WriteByte(byte value)
        {
            if (_PasswordMax == 0 && _PasswordMode != EFileEnc.NONE)
                throw new Exception("EFile: Call 'setPassword(..)' first");
            if (_JustOpen)
            {
                _EncodeFile.WriteByte((byte)_PasswordMode);
                _JustOpen = false;
            }
            if (_PasswordMode != EFileEnc.NONE)
            {
                value = (byte)(value ^ _PasswordData[_PasswordPos++]);
                if (_PasswordPos >= _PasswordMax) _PasswordPos = 0;
            }
            _EncodeFile.WriteByte(value);
        }
        #endregion

        /// <summary>
        /// Decodes from the current position to the end, one ReadByte call per byte.
        /// </summary>
        public byte[] ReadALL()
        {
            List<byte> list = new List<byte>();
            while (true)
            {
                int value = ReadByte();
                if (value == -1)
                    break;
                list.Add((byte)value);
            }
            return list.ToArray();
        }
    }
}
