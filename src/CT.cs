/*
 * The texts of the forms, read through Sunny.UI.BaseConfig<CT>.Current.
 */
namespace Obsalin
{
    /// <summary>
    /// The default English texts of the forms. Sunny.UI.BaseConfig&lt;CT&gt;.Current is one
    /// instance made with new CT() per process, so forms see these defaults unless some code sets
    /// its properties.
    /// </summary>
    public class CT
    {
        public string Options { get; set; } = "Options";
        public string Filters { get; set; } = "Filters";
        public string Login { get; set; } = "Login";
        public string Username { get; set; } = "User name";
        public string Password { get; set; } = "Password";
        /// <summary>
        /// Same wording as the setting of the same name in AppSettings, which the check box on the
        /// options tab edits.
        /// </summary>
        public string IsSaveOnlyHasPhone { get; set; } = "Save only leads with a phone number";
        public string Interval { get; set; } = "Interval";
        public string GetList { get; set; } = "Get list";
        public string GetDetail { get; set; } = "Get detail";
        public string NextPage { get; set; } = "Next page";
        public string Seconds { get; set; } = "seconds";
        public string FilterBlockedUrls { get; set; } = "Blocked URLs, separated by commas";
        public string ResetDefault { get; set; } = "Reset default";
        /// <summary>
        /// The phone filter label in the designer has its own fixed "Phone initial" text and does
        /// not read this one.
        /// </summary>
        public string PhoneInitial { get; set; } = "Phone initial";
    }
}
