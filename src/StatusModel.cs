/*
 * Mutable holder for a name, version, path, author and retry count, plus a fixed ready message.
 */
using System.Net.Http;

internal class StatusModel
{
    /// <summary>
    /// Static, so every StatusModel shares one HttpClient.
    /// </summary>
    private static readonly HttpClient _httpClient = new HttpClient();

    public const string ReadyStatus = "Ready to run";

    private string _name;

    private string _version;

    private string _path;

    private string _author;

    private int _retryCount;

    private static string _lastStatus;

    public string Name { get; set; }

    public string Version { get; set; }

    public string Path { get; set; }

    public string Author { get; set; }

    public int RetryCount { get; set; }
}
