/*
 * Carries the auction row that ItemUpdateController is about to refresh or has just refreshed.
 */
using System;

namespace ZalreTec
{
    public class AuctionUpdatingEventArgs : EventArgs
    {
        public readonly AuctionsDataSet.AuctionRow Row;

        public AuctionUpdatingEventArgs(AuctionsDataSet.AuctionRow row)
        {
            Row = row;
        }
    }
}
