using System;
using System.Data;

namespace ZalreTec
{
    //event arguments for auction property changed events
    public class AuctionPropertyChangedEventArgs : EventArgs
    {
        //the message to display to the user in the listview window
        public string Message;
        //the auction whose property has changed
        public AuctionsDataSet.AuctionRow Row;
        //the specific property (column) which has changed
        public DataColumn Column;
        /// <summary>
        /// Set only by the status update constructor; the other constructors leave it false.
        /// </summary>
        public bool RefreshSucceeded;

        //constructor for non-ui related event with a message only
        public AuctionPropertyChangedEventArgs(string pMessage)
        {
            Message = pMessage;
            // Row and Column stay null so handlers can tell a message-only event from one tied to
            // an auction.
            Row = null;
            Column = null;
        }

        //constructor for event with no message
        public AuctionPropertyChangedEventArgs(AuctionsDataSet.AuctionRow pRow, DataColumn pColumn)
        {
            Row = pRow;
            Column = pColumn;
        }

        //constructor for status update event
        public AuctionPropertyChangedEventArgs(AuctionsDataSet.AuctionRow pRow, bool pRefresh)
        {
            // True when the refresh of this row worked; Column stays null because no single column
            // changed.
            RefreshSucceeded = pRefresh;
            Row = pRow; Column = null;
        }
    }
}
