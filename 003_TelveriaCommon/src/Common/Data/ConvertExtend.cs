using System;

namespace System {
    public static class ConvertExtend {
        //
        // Summary:
        //     Converts the value of the specified object to a 32-bit signed integer.
        //
        // Parameters:
        //   value:
        //     An object that implements the System.IConvertible interface.
        //
        // Returns:
        //     A 32-bit signed integer that is equivalent to value, or 0 if value is null.
        //
        // Exceptions:
        //   System.FormatException:
        //     value is not in the proper format.
        //
        //   System.InvalidCastException:
        //     This type of conversion is not supported.
        //
        //   System.OverflowException:
        //     value represents a number greater than System.Int32.MaxValue or less than
        //     System.Int32.MinValue.
        public static Int32 ToInt32(this Object obj) {
            if (obj is string) {
                string str = (string)obj;
                if ((str.Length==1) && (str[0]=='0')) {
                    return 0;
                } else {
                    return Int32.Parse((string)obj);
                }
            }
            return Convert.ToInt32(obj);
        }
    }
}
