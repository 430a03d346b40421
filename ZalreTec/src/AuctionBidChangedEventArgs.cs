using System;

namespace ZalreTec
{
    //event arguments for auction bid changed events
    public class AuctionBidChangedEventArgs : EventArgs
    {
        //the message to display to the user in the system tray balloon window
        public string Message;
        //the auction with the changed bid
        public AuctionsDataSet.AuctionRow ChangedAuction;
        //how the bid changed
        public BidChangeType ChangeType;

        //constructor for auction bid-amount changed event
        public AuctionBidChangedEventArgs(AuctionsDataSet.AuctionRow pRow, string pMessage, BidChangeType type)
        {
            // Message is shown in the tray balloon, while the row and change type let handlers
            // react to the bid itself.
            Message = pMessage;
            ChangeType = type;
            ChangedAuction = pRow;
        }
    }
}
