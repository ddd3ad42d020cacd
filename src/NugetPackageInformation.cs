/*
 * Holds one NuGet package's name, version, project URL, license and license URL, read from JSON by
 * Newtonsoft.Json.
 */
using Newtonsoft.Json;

namespace Gartenia.ConwinConnect.WinForms {
    struct NugetPackageInformation {
        /// <summary>
        /// JsonProperty lets Json.NET assign these private setters during deserialization.
        /// </summary>
        [JsonProperty]
        public string Name { get; private set; }
        [JsonProperty]
        public string Version { get; private set; }
        [JsonProperty]
        public string ProjectUrl { get; private set; }
        [JsonProperty]
        public string License { get; private set; }
        [JsonProperty]
        public string LicenseUrl { get; private set; }
    }
}
