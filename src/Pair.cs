/*
 * Generic pair exposing two read-only values as First and Second, with the backing fields hidden
 * from the debugger.
 */
using System.Diagnostics;

internal sealed class Pair<T0, T1>
{
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly T0 _first;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly T1 _second;

    public Pair(T0 first, T1 second)
    {
        _first = first;
        _second = second;
    }

    public T0 First => _first;

    public T1 Second => _second;
}
