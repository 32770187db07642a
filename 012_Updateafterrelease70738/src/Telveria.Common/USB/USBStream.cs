namespace Telveria.USBComms
{
  /// <summary>
  /// This interface is made to look like the stream interface, for use over USB.
  /// </summary>
  public interface USBStreamIF
  {
    #region Properties
    int ReadTimeout { get; }

    int WriteTimeout { get; }

    int BytesToRead { get; }

    int BytesToWrite { get; }
    #endregion

    #region Methods
    /// <summary>
    /// Reads data from the port into the specified buffer at the specified offset for a specified number of bytes.
    /// </summary>
    /// <param name="buffer">A byte array that receives the data read from the port.</param>
    /// <param name="offset">The zero-based byte offset in the buffer parameter.</param>
    /// <param name="count">The number of bytes to read.</param>
    /// <returns>The number of bytes read.</returns>
    int Read(byte[] buffer, int offset, int count);

    /// <summary>
    /// Synchronously reads one byte from the input buffer.
    /// </summary>
    /// <returns>The byte, cast to an Int32, or -1 if the end of the stream has been read.</returns>
    int ReadByte();

    /// <summary>
    /// Writes a specified number of bytes to the port using data from a buffer.
    /// </summary>
    /// <param name="buffer">A byte array that contains the data to write to the port.</param>
    /// <param name="offset">The zero-based byte offset in the buffer parameter at which to begin copying bytes to the port.</param>
    /// <param name="count">The number of bytes to write.</param>
    void Write(byte[] buffer, int offset, int count);

    /// <summary>
    /// Writes a byte to the port.
    /// </summary>
    /// <param name="value">The byte to write.</param>
    void WriteByte(byte value);

    /// <summary>
    /// Clears the output buffer of the stream.
    /// </summary>
    void Flush();

    /// <summary>
    /// Closes the stream.
    /// </summary>
    void Close();
    #endregion
  }
}
