/// <summary>
/// Remote provider variant of Provider, always reporting available and enabled.
/// </summary>
internal class RemoteProvider : Provider
{
    public override bool IsAvailable => true;

    public override bool IsEnabled => true;
}
