// ReSharper disable InconsistentNaming
namespace ZalreTec
{
    /// <summary>
    /// Holds one eBay site URL string per country or language variant. In a default instance every
    /// field is null until assigned, so readers must handle fields that were never set.
    /// </summary>
    public struct SettingsFromServer
    {
        public string eBayUSURL;
        public string eBayUKURL;
        public string eBayCAURL;
        public string eBayAUURL;
        public string eBayDEURL;
        public string eBayITURL;
        public string eBayATURL;
        public string eBayFRURL;
        public string eBayBENLURL;
        public string eBayBEFRURL;
        public string eBayNLURL;
        public string eBayESURL;
        public string eBayCHURL;
        public string eBayIEURL;
        public string eBayINURL;
        public string eBayPLURL;
    }
}
// ReSharper restore InconsistentNaming
