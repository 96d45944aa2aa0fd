/// <summary>
/// Callbacks with no argument or one, used for taps, timeouts and clip events.
/// </summary>
public delegate void CallBack();
public delegate void CallBack<T>(T t);
