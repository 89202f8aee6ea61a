/// <summary>
/// Remote provider variant of cr, always reporting available and enabled.
/// </summary>
internal class RemoteProvider : cr
{
    public override bool IsAvailable => true;

    public override bool IsEnabled => true;
}
