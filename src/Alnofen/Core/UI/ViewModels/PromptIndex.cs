/*
 * Describes a stored prompt entry for System.Text.Json, mapping Name and IsDefault to the JSON
 * keys "name" and "isDefault" when writing or reading.
 */
using System.Text.Json.Serialization;

namespace Alnofen.Core.UI.ViewModels
{
    public class PromptIndex
    {
        private string _name;

        private bool _isDefault;

        /// <summary>
        ///     Prompt name
        /// </summary>
        [JsonPropertyName("name")]
        public string Name { get; set; }

        /// <summary>
        ///     Prompt default state
        /// </summary>
        [JsonPropertyName("isDefault")]
        public bool IsDefault { get; set; }
    }
}
