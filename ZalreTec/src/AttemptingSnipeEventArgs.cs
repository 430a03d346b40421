/*
 * Carries the auction row about to be sniped to handlers of a snipe-attempt event.
 */
using System;

namespace ZalreTec
{
    public class AttemptingSnipeEventArgs : EventArgs
    {
        public AuctionsDataSet.AuctionRow AuctionToSnipe;

        public AttemptingSnipeEventArgs(AuctionsDataSet.AuctionRow pAuc)
        {
            AuctionToSnipe = pAuc;
        }
    }
}
