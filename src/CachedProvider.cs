/// <summary>
/// Cached provider variant of cr; both availability flags are constant true.
/// </summary>
internal class CachedProvider : cr
{
    public override bool IsAvailable => true;

    public override bool IsEnabled => true;
}
