/*
 * Declares the delegate types for snipe, auction, bid and item-load events. Each takes the sender
 * and a matching EventArgs type, except that AuctionUpdated and AuctionUpdating both use
 * AuctionUpdatingEventArgs.
 */
namespace ZalreTec
{
    public delegate void AttemptingSnipeEventHandler(object sender, AttemptingSnipeEventArgs e);

    public delegate void AuctionBidChangedEventHandler(object sender, AuctionBidChangedEventArgs e);

    public delegate void AuctionPropertyChangedEventHandler(object sender, AuctionPropertyChangedEventArgs e);

    public delegate void AuctionUpdatedEventHandler(object sender, AuctionUpdatingEventArgs e);

    public delegate void AuctionUpdatingEventHandler(object sender, AuctionUpdatingEventArgs e);

    public delegate void ItemLoadFailedEventHandler(object sender, ItemLoadFailedEventArgs e);

    public delegate void ItemLoadedEventHandler(object sender, ItemLoadedEventArgs e);

    public delegate void LoadCompletedEventHandler(object sender, LoadCompletedEventArgs e);
}
