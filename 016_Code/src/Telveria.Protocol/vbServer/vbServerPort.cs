namespace Telveria.Protocol.vbServer
{
	/// <summary>
	/// The type of vbServerDetails.Port and ProxyPort: the callers set them from an int or a UInt32
	/// and read them back as an int.
	/// </summary>
	public struct vbServerPort
	{
		private int _Value;

		public vbServerPort(int value)
		{
			_Value = value;
		}

		public static implicit operator int(vbServerPort port)
		{
			return port._Value;
		}

		public static implicit operator vbServerPort(int value)
		{
			return new vbServerPort(value);
		}

		public static implicit operator vbServerPort(uint value)
		{
			return new vbServerPort((int)value);
		}

		public override string ToString()
		{
			return _Value.ToString();
		}
	}
}
