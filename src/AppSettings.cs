/*
 * Builds one settings object whose constructor reads every property from the config file through
 * CommonHelper.LoadFromConfigFile, so an instance keeps the values read at construction unless its
 * setters are called.
 */
using System.Diagnostics.CodeAnalysis;

namespace Obsalin
{
    public class AppSettings
    {
        public AppSettings()
        {
            // Each key is the property name taken through nameof, so renaming a property also
            // changes the config key it reads.
            Username = CommonHelper.LoadFromConfigFile(nameof(Username));
            Password = CommonHelper.LoadFromConfigFile(nameof(Password));
            // Some calls pass a second argument whose type matches the property, such as this
            // pattern string, false for the bool and integers for the intervals; the other calls
            // pass only the key.
            PhoneFormat = CommonHelper.LoadFromConfigFile(nameof(PhoneFormat), "^1?#{10}x?#{1,6}?$");
            FilterPhoneInitial = CommonHelper.LoadFromConfigFile(nameof(FilterPhoneInitial));
            IsSaveOnlyHasPhone = CommonHelper.LoadFromConfigFile(nameof(IsSaveOnlyHasPhone), false);
            // Each interval is read as a separate Min key and Max key, and nothing here checks
            // that Min stays at or below Max.
            IntervalListMin = CommonHelper.LoadFromConfigFile(nameof(IntervalListMin), 3);
            IntervalListMax = CommonHelper.LoadFromConfigFile(nameof(IntervalListMax), 5);
            IntervalNextPageMin = CommonHelper.LoadFromConfigFile(nameof(IntervalNextPageMin), 3);
            IntervalNextPageMax = CommonHelper.LoadFromConfigFile(nameof(IntervalNextPageMax), 5);
            IntervalDetailMin = CommonHelper.LoadFromConfigFile(nameof(IntervalDetailMin), 3);
            IntervalDetailMax = CommonHelper.LoadFromConfigFile(nameof(IntervalDetailMax), 5);
            FilterUrls = CommonHelper.LoadFromConfigFile(nameof(FilterUrls));
        }


        public string PhoneFormat { get; set; } 
        public string FilterPhoneInitial { get; set; } 
        public string Username { get; set; }
        public string Password { get; set; }
        public bool IsSaveOnlyHasPhone { get; set; }
        public int IntervalListMin { get; set; }
        public int IntervalListMax { get; set; }
        public int IntervalNextPageMin { get; set; }
        public int IntervalNextPageMax { get; set; }
        public int IntervalDetailMin { get; set; }
        public int IntervalDetailMax { get; set; }
        public string FilterUrls { get; set; }
    }
}
