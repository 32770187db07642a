using System.Text;

namespace RensaTra
{
    /// <summary>A feature set read from the dongle: its 16 bits as '0' and '1', bit 0 first.</summary>
    public class BinaryString
    {
        private string bits;

        public BinaryString(ushort value)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < 16; i++)
            {
                sb.Append((value & (1 << i)) != 0 ? '1' : '0');
            }
            bits = sb.ToString();
        }

        public override string ToString()
        {
            return bits;
        }
    }
}
