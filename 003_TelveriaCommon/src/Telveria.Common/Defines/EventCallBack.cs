namespace Telveria.Common.Defines
{
    /// <summary>
    /// delegate for execute exception capture
    /// </summary>
    public delegate void EventCallBack();

    /// <summary>
    /// delegate for execute exception capture
    /// </summary>
    public delegate T EventCallBackReturn<T>();

    /// <summary>
    /// delegate for execute exception capture
    /// </summary>
    public delegate T EventCallBackReturn<T, T1>(T1 item1);

    /// <summary>
    /// delegate for execute exception capture
    /// </summary>
    public delegate T EventCallBackReturn<T, T1, T2>(T1 item1, T2 item2);

    /// <summary>
    /// delegate for execute exception capture
    /// </summary>
    public delegate T EventCallBackReturn<T, T1, T2, T3>(T1 item1, T2 item2, T3 item3);




    public delegate void EventCallBack<T>(T item);

    public delegate void EventCallBack<T1, T2>(T1 item1, T2 item2);
    public delegate void EventCallBack<T1, T2, T3>(T1 item1, T2 item2, T3 item3);
    public delegate void EventCallBack<T1, T2, T3, T4>(T1 item1, T2 item2, T3 item3, T4 item4);
}
