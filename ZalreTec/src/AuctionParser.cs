/*
 * Holds one scraper engine reference for the AuctionParser class.
 */
using System.Windows.Forms;

namespace ZalreTec
{
    public partial class AuctionParser
    {
        /// <summary>
        /// Static, so every instance shares it; null until assigned.
        /// </summary>
        private static ScrapeEngine.ScrapeEngine _scraper;
    }
}
