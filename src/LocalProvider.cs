/// <summary>
/// Local provider variant of Provider that always reports itself available and enabled.
/// </summary>
internal class LocalProvider : Provider
{
    public override bool IsAvailable => true;

    public override bool IsEnabled => true;
}
