namespace Telveria.Common.Defines
{
    /// <summary>
    /// intVBFilterwidth_n In the feature sheets different filter widths are available. 
    /// The setting is applicable for both loe. Is the filter widths different, the setting with the wider frequency band should be selected, 
    /// for example narrow and wide use the setting "wide". 
    /// 1 = narrow, 
    /// 2 = medium, 
    /// 3 = wide;
    /// on= See computer manual. WE1 –> narrow, HF1 –> narrow. WE2 –> medium, HF2 –> wide. Valid for Vb6 edition3 and higher. Other editions are using 2, narrow and wide.
    /// </summary>
    public enum BalanceFilter
    {
        NONE = -1,

        Narrow = 0,

        Medium = 1,

        Wide = 2,
    }
}
