/// <summary>
/// Local provider variant of cr that always reports itself available and enabled.
/// </summary>
internal class LocalProvider : cr
{
    public override bool IsAvailable => true;

    public override bool IsEnabled => true;
}
