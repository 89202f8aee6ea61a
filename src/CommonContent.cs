/// <summary>
/// Exposes six static string settings, each starting from a fixed opaque literal and settable only
/// inside the class, next to private static fields named as their resolved forms.
/// </summary>
public class Endpoints
{
    /// <summary>
    /// The pieces are constant strings, so the compiler joins them into the single literal the
    /// property starts with.
    /// </summary>
    public static string ProfilePath { get; private set; } = "U2FsdGVkX" + "19qZRm2u/vO2sbyACsO8bhE2FDXwhnEyRwAfn5q6Nb1lxZHn6Fkqf7LL04NanNB20GP" + "yvuF+9wpTpo7QydjGrq4t1cujaLowF3yLHpnZd5m9DxFRFbQRrm3CIG7u";

    private static string _resolvedProfilePath;

    public static string TemplatePath { get; private set; } = "w9ultqsdOYL+3ybKTfIBBcp284wkSkzTzDjHYHeQlsWQ+2wRviqD8e4WbBKAqGF8H9QjJF4F" + "xTEPTXc5Sak2xg==";

    public static string OutputPath { get; private set; } = "hErf8t1B/Q==";

    public static string LogPath { get; private set; } = "eVXIk9fwQg==";

    private static string _resolvedTemplatePath;

    public static string CachePath { get; private set; } = "IwyzgIQk";

    private static string _resolvedOutputPath;

    private static string _resolvedLogPath;

    private static string _resolvedCachePath;

    private static string _resolvedTempPath;

    public static string TempPath { get; private set; } = "IV6NqczJ5sShkhJ1VQsVcaZ9v5jLCQPVv0k6iDRrcgui6yTSCFgc4KRCMN+2FGLrBhN44Z6l+u" + "YPCun/ur0";
}

/// <summary>
/// Key, Label and Priority take the constructor arguments and are init-only, so a with-expression
/// yields a changed copy; value equality compares all three.
/// </summary>
internal sealed record ComponentRecord(string key, string label, int priority)
{
    public string Key { get; init; } = key;

    public string Label { get; init; } = label;

    public int Priority { get; init; } = priority;
}
