/*
 * Holds shared settings in a KVS object created once during type initialization and reached
 * through Instance, storing the last AI provider name and a provider list. ProviderRecord pairs a
 * priority with a label, and HostLocator keeps one static, settable Host reference readable
 * anywhere.
 */
using System.Collections.Generic;

namespace Alnofen.Core.Data
{
    public class KVS
    {
        private string _lastAIProviderUsed;

        private List<string> _aiProviders;

        private static readonly KVS _instance = new KVS();

        private static string _storagePath;

        /// <summary>
        ///     Name of the last AI provider used
        /// </summary>
        public string LastAIProviderUsed { get; set; }

        public List<string> AIProviders { get; set; }

        public static KVS Instance => _instance;
    }
}

internal sealed record ProviderRecord(int priority, string label)
{
    public int Priority { get; init; } = priority;

    public string Label { get; init; } = label;
}

internal static class HostLocator
{
    private static Host _current;

    public static Host Current
    {
        get { return _current; }
        set { _current = value; }
    }
}
