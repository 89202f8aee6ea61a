/// <summary>
/// Cached provider variant of Provider; both availability flags are constant true.
/// </summary>
internal class CachedProvider : Provider
{
    public override bool IsAvailable => true;

    public override bool IsEnabled => true;
}
