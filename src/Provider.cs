/*
 * Abstract base of the provider variants (CachedProvider, LocalProvider, RemoteProvider), each of
 * which reports whether it is available and enabled.
 */
internal abstract class Provider
{
    public abstract bool IsAvailable { get; }

    public abstract bool IsEnabled { get; }
}
