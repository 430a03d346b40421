namespace ZalreTec {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("AuctionsDataSet")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    public partial class AuctionsDataSet : global::System.Data.DataSet {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class AuctionDataTable : global::System.Data.TypedTableBase<AuctionRow> {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            private void InitClass() {
                this.columnNumber = new global::System.Data.DataColumn("Number", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNumber);
                this.columnDescription = new global::System.Data.DataColumn("Description", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDescription);
                this.columnQuantity = new global::System.Data.DataColumn("Quantity", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnQuantity);
                this.columnCurrentPrice = new global::System.Data.DataColumn("CurrentPrice", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCurrentPrice);
                this.columnCategoryNum = new global::System.Data.DataColumn("CategoryNum", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCategoryNum);
                this.columnPrimaryCategoryNum = new global::System.Data.DataColumn("PrimaryCategoryNum", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPrimaryCategoryNum);
                this.columnPriceInUSD = new global::System.Data.DataColumn("PriceInUSD", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPriceInUSD);
                this.columnMinimumBid = new global::System.Data.DataColumn("MinimumBid", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMinimumBid);
                this.columnCurrentProfit = new global::System.Data.DataColumn("CurrentProfit", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCurrentProfit);
                this.columnBids = new global::System.Data.DataColumn("Bids", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBids);
                this.columnMyBidStatus = new global::System.Data.DataColumn("MyBidStatus", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMyBidStatus);
                this.columnMyBidAmount = new global::System.Data.DataColumn("MyBidAmount", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMyBidAmount);
                this.columnMyBidUserID = new global::System.Data.DataColumn("MyBidUserID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMyBidUserID);
                this.columnMyBidPassword = new global::System.Data.DataColumn("MyBidPassword", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMyBidPassword);
                this.columnMyBidWhenToPlace = new global::System.Data.DataColumn("MyBidWhenToPlace", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMyBidWhenToPlace);
                this.columnMyBidQuantity = new global::System.Data.DataColumn("MyBidQuantity", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMyBidQuantity);
                this.columnMyBidGroup = new global::System.Data.DataColumn("MyBidGroup", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMyBidGroup);
                this.columnAuctionCurrency = new global::System.Data.DataColumn("AuctionCurrency", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAuctionCurrency);
                this.columnHighBidder = new global::System.Data.DataColumn("HighBidder", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHighBidder);
                this.columnSeller = new global::System.Data.DataColumn("Seller", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSeller);
                this.columnEndTime = new global::System.Data.DataColumn("EndTime", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEndTime);
                this.columnFlagged = new global::System.Data.DataColumn("Flagged", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFlagged);
                this.columnInvalidItem = new global::System.Data.DataColumn("InvalidItem", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInvalidItem);
                this.columnReserveStatus = new global::System.Data.DataColumn("ReserveStatus", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnReserveStatus);
                this.columnTrackingProfit = new global::System.Data.DataColumn("TrackingProfit", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTrackingProfit);
                this.columnEbayBuyItNow = new global::System.Data.DataColumn("EbayBuyItNow", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEbayBuyItNow);
                this.columnNotes = new global::System.Data.DataColumn("Notes", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNotes);
                this.columnLocation = new global::System.Data.DataColumn("Location", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLocation);
                this.columnReservePrice = new global::System.Data.DataColumn("ReservePrice", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnReservePrice);
                this.columnShippingOverriden = new global::System.Data.DataColumn("ShippingOverriden", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnShippingOverriden);
                this.columnScheduledListing = new global::System.Data.DataColumn("ScheduledListing", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnScheduledListing);
                this.columnGiftIcon = new global::System.Data.DataColumn("GiftIcon", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGiftIcon);
                this.columnListingDesigner = new global::System.Data.DataColumn("ListingDesigner", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnListingDesigner);
                this.columnSubTitle = new global::System.Data.DataColumn("SubTitle", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSubTitle);
                this.columnLastRefreshFailed = new global::System.Data.DataColumn("LastRefreshFailed", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLastRefreshFailed);
                this.columnMyBidInitiated = new global::System.Data.DataColumn("MyBidInitiated", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMyBidInitiated);
                this.columnMyBidInitiationResponse = new global::System.Data.DataColumn("MyBidInitiationResponse", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMyBidInitiationResponse);
                this.columnMyBidConfirmationSent = new global::System.Data.DataColumn("MyBidConfirmationSent", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMyBidConfirmationSent);
                this.columnMyBidConfirmationReceived = new global::System.Data.DataColumn("MyBidConfirmationReceived", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMyBidConfirmationReceived);
                this.columnEbayGalleryPicturePreview = new global::System.Data.DataColumn("EbayGalleryPicturePreview", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEbayGalleryPicturePreview);
                this.columnEbayGalleryFeatured = new global::System.Data.DataColumn("EbayGalleryFeatured", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEbayGalleryFeatured);
                this.columnEbayBorderOptionSelected = new global::System.Data.DataColumn("EbayBorderOptionSelected", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEbayBorderOptionSelected);
                this.columnEbayPicsInsertCount = new global::System.Data.DataColumn("EbayPicsInsertCount", typeof(uint), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEbayPicsInsertCount);
                this.columnEbayPicLayoutStandard = new global::System.Data.DataColumn("EbayPicLayoutStandard", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEbayPicLayoutStandard);
                this.columnEbayPicLayoutSlideShow = new global::System.Data.DataColumn("EbayPicLayoutSlideShow", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEbayPicLayoutSlideShow);
                this.columnEbayPicLayoutSupersize = new global::System.Data.DataColumn("EbayPicLayoutSupersize", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEbayPicLayoutSupersize);
                this.columnEbayPicLayoutPicturePack = new global::System.Data.DataColumn("EbayPicLayoutPicturePack", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEbayPicLayoutPicturePack);
                this.columnEbayMultipleListings = new global::System.Data.DataColumn("EbayMultipleListings", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEbayMultipleListings);
                this.columnEbayFeaturedOnHome = new global::System.Data.DataColumn("EbayFeaturedOnHome", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEbayFeaturedOnHome);
                this.columnEbayFeaturedPlus = new global::System.Data.DataColumn("EbayFeaturedPlus", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEbayFeaturedPlus);
                this.columnEbayItemHighlighted = new global::System.Data.DataColumn("EbayItemHighlighted", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEbayItemHighlighted);
                this.columnEbayItemBoldFace = new global::System.Data.DataColumn("EbayItemBoldFace", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEbayItemBoldFace);
                this.columnMyBidKey = new global::System.Data.DataColumn("MyBidKey", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMyBidKey);
                this.columnMyBidUIID = new global::System.Data.DataColumn("MyBidUIID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMyBidUIID);
                this.columnOutBidAlertDisplayed = new global::System.Data.DataColumn("OutBidAlertDisplayed", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOutBidAlertDisplayed);
                this.columnApplyVAT = new global::System.Data.DataColumn("ApplyVAT", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnApplyVAT);
                this.columnPrivateAuction = new global::System.Data.DataColumn("PrivateAuction", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPrivateAuction);
                this.columnMinimumOpeningBid = new global::System.Data.DataColumn("MinimumOpeningBid", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMinimumOpeningBid);
                this.columnDuration = new global::System.Data.DataColumn("Duration", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDuration);
                this.columnEbayMotorcycleAuction = new global::System.Data.DataColumn("EbayMotorcycleAuction", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEbayMotorcycleAuction);
                this.columnUnitsSold = new global::System.Data.DataColumn("UnitsSold", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUnitsSold);
                this.columnSellerCost = new global::System.Data.DataColumn("SellerCost", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSellerCost);
                this.columnEBayNonAuctionItem = new global::System.Data.DataColumn("EBayNonAuctionItem", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEBayNonAuctionItem);
                this.columnEbayVehicleAuction = new global::System.Data.DataColumn("EbayVehicleAuction", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEbayVehicleAuction);
                this.columnInitialQuantity = new global::System.Data.DataColumn("InitialQuantity", typeof(uint), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInitialQuantity);
                this.columnEBayAuctionCategory = new global::System.Data.DataColumn("EBayAuctionCategory", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEBayAuctionCategory);
                this.columnHighBidderRating = new global::System.Data.DataColumn("HighBidderRating", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHighBidderRating);
                this.columnBidsChangeFlag = new global::System.Data.DataColumn("BidsChangeFlag", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBidsChangeFlag);
                this.columnAuctionSite = new global::System.Data.DataColumn("AuctionSite", typeof(ushort), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAuctionSite);
                this.columnAggregateDescription = new global::System.Data.DataColumn("AggregateDescription", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAggregateDescription);
                this.columnSellerRating = new global::System.Data.DataColumn("SellerRating", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSellerRating);
                this.columnShipping = new global::System.Data.DataColumn("Shipping", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnShipping);
                this.columnShippingCurrency = new global::System.Data.DataColumn("ShippingCurrency", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnShippingCurrency);
                this.columnOverrideShipping = new global::System.Data.DataColumn("OverrideShipping", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOverrideShipping);
                this.columnBuyItNowPrice = new global::System.Data.DataColumn("BuyItNowPrice", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBuyItNowPrice);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnNumber}, false));
                this.columnNumber.Unique = true;
                this.columnNumber.DefaultValue = ((object)(""));
                this.columnDescription.DefaultValue = ((object)(""));
                this.columnQuantity.DefaultValue = ((object)(0));
                this.columnCurrentPrice.DefaultValue = ((object)(0m));
                this.columnCategoryNum.DefaultValue = ((object)(""));
                this.columnPrimaryCategoryNum.DefaultValue = ((object)(""));
                this.columnPriceInUSD.DefaultValue = ((object)(0m));
                this.columnMinimumBid.DefaultValue = ((object)(0m));
                this.columnCurrentProfit.DefaultValue = ((object)(0m));
                this.columnBids.DefaultValue = ((object)(0));
                this.columnMyBidStatus.DefaultValue = ((object)(""));
                this.columnMyBidAmount.DefaultValue = ((object)(0m));
                this.columnMyBidUserID.DefaultValue = ((object)(""));
                this.columnMyBidPassword.DefaultValue = ((object)("0"));
                this.columnMyBidQuantity.DefaultValue = ((object)(0));
                this.columnMyBidGroup.DefaultValue = ((object)(""));
                this.columnAuctionCurrency.DefaultValue = ((object)("USD"));
                this.columnHighBidder.DefaultValue = ((object)(""));
                this.columnSeller.DefaultValue = ((object)(""));
                this.columnFlagged.DefaultValue = ((object)(false));
                this.columnInvalidItem.DefaultValue = ((object)(false));
                this.columnReserveStatus.DefaultValue = ((object)(""));
                this.columnTrackingProfit.DefaultValue = ((object)(false));
                this.columnEbayBuyItNow.DefaultValue = ((object)(false));
                this.columnNotes.DefaultValue = ((object)(""));
                this.columnLocation.DefaultValue = ((object)(""));
                this.columnReservePrice.DefaultValue = ((object)(0m));
                this.columnShippingOverriden.DefaultValue = ((object)(false));
                this.columnScheduledListing.DefaultValue = ((object)(false));
                this.columnGiftIcon.DefaultValue = ((object)(false));
                this.columnListingDesigner.DefaultValue = ((object)(false));
                this.columnSubTitle.DefaultValue = ((object)(false));
                this.columnLastRefreshFailed.DefaultValue = ((object)(false));
                this.columnMyBidInitiated.DefaultValue = ((object)(""));
                this.columnMyBidInitiationResponse.DefaultValue = ((object)(""));
                this.columnMyBidConfirmationSent.DefaultValue = ((object)(""));
                this.columnMyBidConfirmationReceived.DefaultValue = ((object)(""));
                this.columnEbayGalleryPicturePreview.DefaultValue = ((object)(false));
                this.columnEbayGalleryFeatured.DefaultValue = ((object)(false));
                this.columnEbayBorderOptionSelected.DefaultValue = ((object)(false));
                this.columnEbayPicsInsertCount.DefaultValue = ((object)(0u));
                this.columnEbayPicLayoutStandard.DefaultValue = ((object)(false));
                this.columnEbayPicLayoutSlideShow.DefaultValue = ((object)(false));
                this.columnEbayPicLayoutSupersize.DefaultValue = ((object)(false));
                this.columnEbayPicLayoutPicturePack.DefaultValue = ((object)(false));
                this.columnEbayMultipleListings.DefaultValue = ((object)(false));
                this.columnEbayFeaturedOnHome.DefaultValue = ((object)(false));
                this.columnEbayFeaturedPlus.DefaultValue = ((object)(false));
                this.columnEbayItemHighlighted.DefaultValue = ((object)(false));
                this.columnEbayItemBoldFace.DefaultValue = ((object)(false));
                this.columnMyBidKey.DefaultValue = ((object)(""));
                this.columnMyBidUIID.DefaultValue = ((object)(""));
                this.columnOutBidAlertDisplayed.DefaultValue = ((object)(false));
                this.columnApplyVAT.DefaultValue = ((object)(false));
                this.columnPrivateAuction.DefaultValue = ((object)(false));
                this.columnMinimumOpeningBid.DefaultValue = ((object)(0m));
                this.columnDuration.DefaultValue = ((object)(0));
                this.columnEbayMotorcycleAuction.DefaultValue = ((object)(false));
                this.columnUnitsSold.DefaultValue = ((object)(0));
                this.columnSellerCost.DefaultValue = ((object)(0m));
                this.columnEBayNonAuctionItem.DefaultValue = ((object)(false));
                this.columnEbayVehicleAuction.DefaultValue = ((object)(false));
                this.columnInitialQuantity.DefaultValue = ((object)(0u));
                this.columnEBayAuctionCategory.DefaultValue = ((object)(""));
                this.columnHighBidderRating.DefaultValue = ((object)(""));
                this.columnBidsChangeFlag.DefaultValue = ((object)(false));
                this.columnAuctionSite.DefaultValue = ((object)(((ushort)(1))));
                this.columnAggregateDescription.DefaultValue = ((object)(""));
                this.columnSellerRating.DefaultValue = ((object)(""));
                this.columnShipping.DefaultValue = ((object)(((decimal)(-1))));
                this.columnShippingCurrency.DefaultValue = ((object)(""));
                this.columnOverrideShipping.DefaultValue = ((object)(""));
                this.columnBuyItNowPrice.DefaultValue = ((object)(0m));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public AuctionRow NewAuctionRow() {
                return ((AuctionRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new AuctionRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(AuctionRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.AuctionRowChanged != null)) {
                    this.AuctionRowChanged(this, new AuctionRowChangeEvent(((AuctionRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.AuctionRowChanging != null)) {
                    this.AuctionRowChanging(this, new AuctionRowChangeEvent(((AuctionRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.AuctionRowDeleted != null)) {
                    this.AuctionRowDeleted(this, new AuctionRowChangeEvent(((AuctionRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.AuctionRowDeleting != null)) {
                    this.AuctionRowDeleting(this, new AuctionRowChangeEvent(((AuctionRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public void RemoveAuctionRow(AuctionRow row) {
                this.Rows.Remove(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                AuctionsDataSet ds = new AuctionsDataSet();
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "AuctionDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                global::System.Xml.Schema.XmlSchema dsSchema = ds.GetSchemaSerializable();
                if (xs.Contains(dsSchema.TargetNamespace)) {
                    global::System.IO.MemoryStream s1 = new global::System.IO.MemoryStream();
                    global::System.IO.MemoryStream s2 = new global::System.IO.MemoryStream();
                    try {
                        global::System.Xml.Schema.XmlSchema schema = null;
                        dsSchema.Write(s1);
                        for (global::System.Collections.IEnumerator schemas = xs.Schemas(dsSchema.TargetNamespace).GetEnumerator(); schemas.MoveNext(); ) {
                            schema = ((global::System.Xml.Schema.XmlSchema)(schemas.Current));
                            s2.SetLength(0);
                            schema.Write(s2);
                            if ((s1.Length == s2.Length)) {
                                s1.Position = 0;
                                s2.Position = 0;
                                for (; ((s1.Position != s1.Length) 
                                            && (s1.ReadByte() == s2.ReadByte())); ) {
                                    ;
                                }
                                if ((s1.Position == s1.Length)) {
                                    return type;
                                }
                            }
                        }
                    }
                    finally {
                        if ((s1 != null)) {
                            s1.Close();
                        }
                        if ((s2 != null)) {
                            s2.Close();
                        }
                    }
                }
                xs.Add(dsSchema);
                return type;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class AuctionRow : global::System.Data.DataRow {
            private AuctionBidChangedEventHandler _auctionBidChanged;
            
            private bool mRevised = false;

            private AuctionDataTable tableAuction;

            public string PriceWithCurrency(decimal price) {
                if (AuctionCurrency.Contains("US")) return "$" + price.ToString("N2");
                else if (AuctionCurrency == "C") return "CAD " + price.ToString("N2");
                else if (!string.IsNullOrEmpty(AuctionCurrency) && AuctionCurrency[AuctionCurrency.Length - 1] == '$') return AuctionCurrency + price.ToString("N2");
                else return AuctionCurrency + " " + price.ToString("N2");
            }

            /// <summary>
            ///  Changes the bid status of the item.
            /// </summary>
            public string BidStatus {
                get {
                    return MyBidStatus;
                }
                set {
                    Logger.LogInformation(System.Reflection.MethodBase.GetCurrentMethod(), "Item #" + Number + ": Changing bid status from '" + MyBidStatus + "' to '" + value + "'", LogCategory.Bid);
                    RemoveStatus();
                    MyBidStatus = value.Trim();
                }
            }

            bool _presnipesynchperformed = false;

            public bool PreSnipeSynchPerformed {
                get { return _presnipesynchperformed; }
                set { _presnipesynchperformed = value; }
            }


            /// <summary>
            ///  Determines if the user has a bid on this item.
            /// </summary>
            public bool UserInvolved {
                get {
                    return (MyBidStatus != "");
                }
            }


            bool _alertraised = false;

            public bool AlertRaised {
                get { return _alertraised; }
                set { _alertraised = value; }
            }

            public bool Revised {
                get { return mRevised; }
                set { mRevised = value; }
            }


            int _lastrefreshseconds = -1;

            public int LastRefreshSeconds {
                get { return _lastrefreshseconds; }
                set { _lastrefreshseconds = value; }
            }

            private System.DateTime _myBidOpStart;
            private System.DateTime _myBidOpEnd;


            /// <summary>
            /// Gets the time of the MyBid (Cancel, Place, or Snipe) operation just started
            /// </summary>
            public System.DateTime MyBidOperationStart {
                get { return _myBidOpStart; }
                set { _myBidOpStart = value; }
            }

            /// <summary>
            /// Gets the time of the MyBid (Cancel, Place, or Snipe) operation just completed
            /// </summary>
            public System.DateTime MyBidOperationEnd {
                get { return _myBidOpEnd; }
                set { _myBidOpEnd = value; }
            }

            /// <summary>
            ///  Initiates a bid from the item class.
            /// </summary>
            public Bid Bid {
                get {
                    // If a bid has been initiated, send back that bid.
                    if (mBid == null)
                        mBid = new Bid(this, MyBidWhenToPlace);

                    return mBid;
                }
            }

            public ItemData Data {
                get {
                    return new ItemData(this);
                }
            }

            public System.DateTime MyBidPreSnipeLoginTime {
                get {
                    return mMyBidPreSnipeLoginTime;
                }
                set {
                    mMyBidPreSnipeLoginTime = value;
                }
            }

            /// <summary>
            /// Assigning the group removes the item from its previous group
            /// without modifying the actual data model.
            /// </summary>
            public BidGroup Group {
                get {
                    return _bidGroup;
                }
                set {
                    if (_bidGroup != null)
                        _bidGroup.RemoveItem(this);
                    _bidGroup = value;
                }
            }

            public bool InBidGroup {
                get {
                    return !(_bidGroup == null);
                }
            }

            /// <summary>
            /// Time remaining of the auction, Returns back a negative timespan if the auction has not yet been loaded. This
            /// is not real-time, beware.
            /// </summary>
            public System.TimeSpan TimeRemaining {
                get {
                    System.TimeSpan t;
                    if (EndTime.Year == 9999)
                    {
                        if (HasBuyItNow)
                            return System.TimeSpan.Parse("-1");
                        else
                            return System.TimeSpan.MinValue;
                    }

                    t = EndTime.Subtract(TimeSynchronizer.EbayTime);

                    return t > System.TimeSpan.Zero ? t : System.TimeSpan.Zero;
                }
            }

            public event AuctionBidChangedEventHandler BidChanged {
                add
                {
                    AuctionBidChangedEventHandler _prevBidChangedEvent;
                    AuctionBidChangedEventHandler _tempBidChangedEvent = this._auctionBidChanged;
                    AuctionBidChangedEventHandler _newBidChanged;
                    do
                    {
                        _prevBidChangedEvent = _tempBidChangedEvent;
                        _newBidChanged = (AuctionBidChangedEventHandler)System.Delegate.Combine(_prevBidChangedEvent, value);
                        _tempBidChangedEvent = System.Threading.Interlocked.CompareExchange<AuctionBidChangedEventHandler>(ref this._auctionBidChanged, _newBidChanged, _prevBidChangedEvent);
                    }
                    while (true != System.Object.ReferenceEquals(_tempBidChangedEvent, _prevBidChangedEvent));
                }
                remove  {
                    AuctionBidChangedEventHandler _prevBidChangedEvent;
                    AuctionBidChangedEventHandler _tempBidChangedEvent = this._auctionBidChanged;
                    AuctionBidChangedEventHandler _newBidChanged;
                    do
                    {
                        _prevBidChangedEvent = _tempBidChangedEvent;
                        _newBidChanged = (AuctionBidChangedEventHandler)System.Delegate.Remove(_prevBidChangedEvent, value);
                        _tempBidChangedEvent = System.Threading.Interlocked.CompareExchange<AuctionBidChangedEventHandler>(ref this._auctionBidChanged, _newBidChanged, _prevBidChangedEvent);
                    }
                    while (true != System.Object.ReferenceEquals(_tempBidChangedEvent, _prevBidChangedEvent));                
                }
            }

            protected virtual void RaiseBidChangedEvent(AuctionBidChangedEventArgs e) {
                AuctionBidChangedEventHandler handler = _auctionBidChanged;
                if (handler != null) {
                    handler(this, e);
                }
            }
        }
    }
}

#pragma warning restore 1591
