/*
 * The settings of the collector that the settings dialog edits. A new instance holds the defaults
 * that Reset default restores.
 */
namespace Obsalin
{
    public class AppSettings
    {
        public string Username { get; set; } = "";
        /// <summary>
        /// The password as EncryptRSA gives it, never the plain text.
        /// </summary>
        public string Password { get; set; } = "";
        public string PhoneFormat { get; set; } = "International (+58)";
        public string FilterPhoneInitial { get; set; } = "";
        public bool IsSaveOnlyHasPhone { get; set; }
        public int IntervalListMin { get; set; } = 5;
        public int IntervalListMax { get; set; } = 10;
        public int IntervalNextPageMin { get; set; } = 5;
        public int IntervalNextPageMax { get; set; } = 10;
        public int IntervalDetailMin { get; set; } = 5;
        public int IntervalDetailMax { get; set; } = 10;
        public string FilterUrls { get; set; } = "";
    }
}
