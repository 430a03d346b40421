namespace ZalreTec {
    
    
    public partial class AuctionsDataSet : global::System.Data.DataSet {
        
        private AuctionDataTable tableAuction;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        public AuctionsDataSet() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
            this.InitExpressions();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public AuctionDataTable Auction {
            get {
                return this.tableAuction;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private void InitClass() {
            this.DataSetName = "AuctionsDataSet";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/AuctionsDataSet.xsd";
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            this.tableAuction = new AuctionDataTable(false);
            base.Tables.Add(this.tableAuction);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private void InitExpressions() {
            this.Auction.AggregateDescriptionColumn.Expression = "Description";
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        public delegate void AuctionRowChangeEventHandler(object sender, AuctionRowChangeEvent e);
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class AuctionDataTable : global::System.Data.TypedTableBase<AuctionRow> {
            
            private global::System.Data.DataColumn columnNumber;
            
            private global::System.Data.DataColumn columnDescription;
            
            private global::System.Data.DataColumn columnQuantity;
            
            private global::System.Data.DataColumn columnCurrentPrice;
            
            private global::System.Data.DataColumn columnCategoryNum;
            
            private global::System.Data.DataColumn columnPrimaryCategoryNum;
            
            private global::System.Data.DataColumn columnPriceInUSD;
            
            private global::System.Data.DataColumn columnMinimumBid;
            
            private global::System.Data.DataColumn columnCurrentProfit;
            
            private global::System.Data.DataColumn columnBids;
            
            private global::System.Data.DataColumn columnMyBidStatus;
            
            private global::System.Data.DataColumn columnMyBidAmount;
            
            private global::System.Data.DataColumn columnMyBidUserID;
            
            private global::System.Data.DataColumn columnMyBidPassword;
            
            private global::System.Data.DataColumn columnMyBidWhenToPlace;
            
            private global::System.Data.DataColumn columnMyBidQuantity;
            
            private global::System.Data.DataColumn columnMyBidGroup;
            
            private global::System.Data.DataColumn columnAuctionCurrency;
            
            private global::System.Data.DataColumn columnHighBidder;
            
            private global::System.Data.DataColumn columnSeller;
            
            private global::System.Data.DataColumn columnEndTime;
            
            private global::System.Data.DataColumn columnFlagged;
            
            private global::System.Data.DataColumn columnInvalidItem;
            
            private global::System.Data.DataColumn columnReserveStatus;
            
            private global::System.Data.DataColumn columnTrackingProfit;
            
            private global::System.Data.DataColumn columnEbayBuyItNow;
            
            private global::System.Data.DataColumn columnNotes;
            
            private global::System.Data.DataColumn columnLocation;
            
            private global::System.Data.DataColumn columnReservePrice;
            
            private global::System.Data.DataColumn columnShippingOverriden;
            
            private global::System.Data.DataColumn columnScheduledListing;
            
            private global::System.Data.DataColumn columnGiftIcon;
            
            private global::System.Data.DataColumn columnListingDesigner;
            
            private global::System.Data.DataColumn columnSubTitle;
            
            private global::System.Data.DataColumn columnLastRefreshFailed;
            
            private global::System.Data.DataColumn columnMyBidInitiated;
            
            private global::System.Data.DataColumn columnMyBidInitiationResponse;
            
            private global::System.Data.DataColumn columnMyBidConfirmationSent;
            
            private global::System.Data.DataColumn columnMyBidConfirmationReceived;
            
            private global::System.Data.DataColumn columnEbayGalleryPicturePreview;
            
            private global::System.Data.DataColumn columnEbayGalleryFeatured;
            
            private global::System.Data.DataColumn columnEbayBorderOptionSelected;
            
            private global::System.Data.DataColumn columnEbayPicsInsertCount;
            
            private global::System.Data.DataColumn columnEbayPicLayoutStandard;
            
            private global::System.Data.DataColumn columnEbayPicLayoutSlideShow;
            
            private global::System.Data.DataColumn columnEbayPicLayoutSupersize;
            
            private global::System.Data.DataColumn columnEbayPicLayoutPicturePack;
            
            private global::System.Data.DataColumn columnEbayMultipleListings;
            
            private global::System.Data.DataColumn columnEbayFeaturedOnHome;
            
            private global::System.Data.DataColumn columnEbayFeaturedPlus;
            
            private global::System.Data.DataColumn columnEbayItemHighlighted;
            
            private global::System.Data.DataColumn columnEbayItemBoldFace;
            
            private global::System.Data.DataColumn columnMyBidKey;
            
            private global::System.Data.DataColumn columnMyBidUIID;
            
            private global::System.Data.DataColumn columnOutBidAlertDisplayed;
            
            private global::System.Data.DataColumn columnApplyVAT;
            
            private global::System.Data.DataColumn columnPrivateAuction;
            
            private global::System.Data.DataColumn columnMinimumOpeningBid;
            
            private global::System.Data.DataColumn columnDuration;
            
            private global::System.Data.DataColumn columnEbayMotorcycleAuction;
            
            private global::System.Data.DataColumn columnUnitsSold;
            
            private global::System.Data.DataColumn columnSellerCost;
            
            private global::System.Data.DataColumn columnEBayNonAuctionItem;
            
            private global::System.Data.DataColumn columnEbayVehicleAuction;
            
            private global::System.Data.DataColumn columnInitialQuantity;
            
            private global::System.Data.DataColumn columnEBayAuctionCategory;
            
            private global::System.Data.DataColumn columnHighBidderRating;
            
            private global::System.Data.DataColumn columnBidsChangeFlag;
            
            private global::System.Data.DataColumn columnAuctionSite;
            
            private global::System.Data.DataColumn columnAggregateDescription;
            
            private global::System.Data.DataColumn columnSellerRating;
            
            private global::System.Data.DataColumn columnShipping;
            
            private global::System.Data.DataColumn columnShippingCurrency;
            
            private global::System.Data.DataColumn columnOverrideShipping;
            
            private global::System.Data.DataColumn columnBuyItNowPrice;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public AuctionDataTable() : 
                    this(false) {
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            internal AuctionDataTable(bool initExpressions) {
                this.TableName = "Auction";
                this.BeginInit();
                this.InitClass();
                if ((initExpressions == true)) {
                    this.InitExpressions();
                }
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn NumberColumn {
                get {
                    return this.columnNumber;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn DescriptionColumn {
                get {
                    return this.columnDescription;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn QuantityColumn {
                get {
                    return this.columnQuantity;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn CurrentPriceColumn {
                get {
                    return this.columnCurrentPrice;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn CategoryNumColumn {
                get {
                    return this.columnCategoryNum;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn PrimaryCategoryNumColumn {
                get {
                    return this.columnPrimaryCategoryNum;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn PriceInUSDColumn {
                get {
                    return this.columnPriceInUSD;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn MinimumBidColumn {
                get {
                    return this.columnMinimumBid;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn CurrentProfitColumn {
                get {
                    return this.columnCurrentProfit;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn BidsColumn {
                get {
                    return this.columnBids;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn MyBidStatusColumn {
                get {
                    return this.columnMyBidStatus;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn MyBidAmountColumn {
                get {
                    return this.columnMyBidAmount;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn MyBidUserIDColumn {
                get {
                    return this.columnMyBidUserID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn MyBidPasswordColumn {
                get {
                    return this.columnMyBidPassword;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn MyBidWhenToPlaceColumn {
                get {
                    return this.columnMyBidWhenToPlace;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn MyBidQuantityColumn {
                get {
                    return this.columnMyBidQuantity;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn MyBidGroupColumn {
                get {
                    return this.columnMyBidGroup;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn AuctionCurrencyColumn {
                get {
                    return this.columnAuctionCurrency;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn HighBidderColumn {
                get {
                    return this.columnHighBidder;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn SellerColumn {
                get {
                    return this.columnSeller;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn EndTimeColumn {
                get {
                    return this.columnEndTime;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn FlaggedColumn {
                get {
                    return this.columnFlagged;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn InvalidItemColumn {
                get {
                    return this.columnInvalidItem;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn ReserveStatusColumn {
                get {
                    return this.columnReserveStatus;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn TrackingProfitColumn {
                get {
                    return this.columnTrackingProfit;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn EbayBuyItNowColumn {
                get {
                    return this.columnEbayBuyItNow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn NotesColumn {
                get {
                    return this.columnNotes;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn LocationColumn {
                get {
                    return this.columnLocation;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn ReservePriceColumn {
                get {
                    return this.columnReservePrice;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn ShippingOverridenColumn {
                get {
                    return this.columnShippingOverriden;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn ScheduledListingColumn {
                get {
                    return this.columnScheduledListing;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn GiftIconColumn {
                get {
                    return this.columnGiftIcon;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn ListingDesignerColumn {
                get {
                    return this.columnListingDesigner;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn SubTitleColumn {
                get {
                    return this.columnSubTitle;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn LastRefreshFailedColumn {
                get {
                    return this.columnLastRefreshFailed;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn MyBidInitiatedColumn {
                get {
                    return this.columnMyBidInitiated;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn MyBidInitiationResponseColumn {
                get {
                    return this.columnMyBidInitiationResponse;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn MyBidConfirmationSentColumn {
                get {
                    return this.columnMyBidConfirmationSent;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn MyBidConfirmationReceivedColumn {
                get {
                    return this.columnMyBidConfirmationReceived;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn EbayGalleryPicturePreviewColumn {
                get {
                    return this.columnEbayGalleryPicturePreview;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn EbayGalleryFeaturedColumn {
                get {
                    return this.columnEbayGalleryFeatured;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn EbayBorderOptionSelectedColumn {
                get {
                    return this.columnEbayBorderOptionSelected;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn EbayPicsInsertCountColumn {
                get {
                    return this.columnEbayPicsInsertCount;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn EbayPicLayoutStandardColumn {
                get {
                    return this.columnEbayPicLayoutStandard;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn EbayPicLayoutSlideShowColumn {
                get {
                    return this.columnEbayPicLayoutSlideShow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn EbayPicLayoutSupersizeColumn {
                get {
                    return this.columnEbayPicLayoutSupersize;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn EbayPicLayoutPicturePackColumn {
                get {
                    return this.columnEbayPicLayoutPicturePack;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn EbayMultipleListingsColumn {
                get {
                    return this.columnEbayMultipleListings;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn EbayFeaturedOnHomeColumn {
                get {
                    return this.columnEbayFeaturedOnHome;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn EbayFeaturedPlusColumn {
                get {
                    return this.columnEbayFeaturedPlus;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn EbayItemHighlightedColumn {
                get {
                    return this.columnEbayItemHighlighted;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn EbayItemBoldFaceColumn {
                get {
                    return this.columnEbayItemBoldFace;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn MyBidKeyColumn {
                get {
                    return this.columnMyBidKey;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn MyBidUIIDColumn {
                get {
                    return this.columnMyBidUIID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn OutBidAlertDisplayedColumn {
                get {
                    return this.columnOutBidAlertDisplayed;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn ApplyVATColumn {
                get {
                    return this.columnApplyVAT;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn PrivateAuctionColumn {
                get {
                    return this.columnPrivateAuction;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn MinimumOpeningBidColumn {
                get {
                    return this.columnMinimumOpeningBid;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn DurationColumn {
                get {
                    return this.columnDuration;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn EbayMotorcycleAuctionColumn {
                get {
                    return this.columnEbayMotorcycleAuction;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn UnitsSoldColumn {
                get {
                    return this.columnUnitsSold;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn SellerCostColumn {
                get {
                    return this.columnSellerCost;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn EBayNonAuctionItemColumn {
                get {
                    return this.columnEBayNonAuctionItem;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn EbayVehicleAuctionColumn {
                get {
                    return this.columnEbayVehicleAuction;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn InitialQuantityColumn {
                get {
                    return this.columnInitialQuantity;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn EBayAuctionCategoryColumn {
                get {
                    return this.columnEBayAuctionCategory;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn HighBidderRatingColumn {
                get {
                    return this.columnHighBidderRating;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn BidsChangeFlagColumn {
                get {
                    return this.columnBidsChangeFlag;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn AuctionSiteColumn {
                get {
                    return this.columnAuctionSite;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn AggregateDescriptionColumn {
                get {
                    return this.columnAggregateDescription;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn SellerRatingColumn {
                get {
                    return this.columnSellerRating;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn ShippingColumn {
                get {
                    return this.columnShipping;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn ShippingCurrencyColumn {
                get {
                    return this.columnShippingCurrency;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn OverrideShippingColumn {
                get {
                    return this.columnOverrideShipping;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn BuyItNowPriceColumn {
                get {
                    return this.columnBuyItNowPrice;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public event AuctionRowChangeEventHandler AuctionRowChanging;
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public event AuctionRowChangeEventHandler AuctionRowChanged;
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public event AuctionRowChangeEventHandler AuctionRowDeleting;
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public event AuctionRowChangeEventHandler AuctionRowDeleted;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public void AddAuctionRow(AuctionRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            private void InitExpressions() {
                this.AggregateDescriptionColumn.Expression = "Description";
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class AuctionRow : global::System.Data.DataRow {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            internal AuctionRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableAuction = ((AuctionDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public string Number {
                get {
                    try {
                        return ((string)(this[this.tableAuction.NumberColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Number\' in table \'Auction\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAuction.NumberColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public string Description {
                get {
                    try {
                        return ((string)(this[this.tableAuction.DescriptionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Description\' in table \'Auction\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAuction.DescriptionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public int Quantity {
                get {
                    try {
                        return ((int)(this[this.tableAuction.QuantityColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Quantity\' in table \'Auction\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAuction.QuantityColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public decimal CurrentPrice {
                get {
                    try {
                        return ((decimal)(this[this.tableAuction.CurrentPriceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CurrentPrice\' in table \'Auction\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAuction.CurrentPriceColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public string CategoryNum {
                get {
                    try {
                        return ((string)(this[this.tableAuction.CategoryNumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CategoryNum\' in table \'Auction\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAuction.CategoryNumColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public string PrimaryCategoryNum {
                get {
                    try {
                        return ((string)(this[this.tableAuction.PrimaryCategoryNumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PrimaryCategoryNum\' in table \'Auction\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAuction.PrimaryCategoryNumColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public decimal PriceInUSD {
                get {
                    try {
                        return ((decimal)(this[this.tableAuction.PriceInUSDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PriceInUSD\' in table \'Auction\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAuction.PriceInUSDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public decimal MinimumBid {
                get {
                    try {
                        return ((decimal)(this[this.tableAuction.MinimumBidColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MinimumBid\' in table \'Auction\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAuction.MinimumBidColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public decimal CurrentProfit {
                get {
                    try {
                        return ((decimal)(this[this.tableAuction.CurrentProfitColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CurrentProfit\' in table \'Auction\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAuction.CurrentProfitColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public int Bids {
                get {
                    try {
                        return ((int)(this[this.tableAuction.BidsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Bids\' in table \'Auction\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAuction.BidsColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public string MyBidStatus {
                get {
                    try {
                        return ((string)(this[this.tableAuction.MyBidStatusColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MyBidStatus\' in table \'Auction\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAuction.MyBidStatusColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public decimal MyBidAmount {
                get {
                    try {
                        return ((decimal)(this[this.tableAuction.MyBidAmountColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MyBidAmount\' in table \'Auction\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAuction.MyBidAmountColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public string MyBidUserID {
                get {
                    try {
                        return ((string)(this[this.tableAuction.MyBidUserIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MyBidUserID\' in table \'Auction\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAuction.MyBidUserIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public string MyBidPassword {
                get {
                    try {
                        return ((string)(this[this.tableAuction.MyBidPasswordColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MyBidPassword\' in table \'Auction\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAuction.MyBidPasswordColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.DateTime MyBidWhenToPlace {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableAuction.MyBidWhenToPlaceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MyBidWhenToPlace\' in table \'Auction\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAuction.MyBidWhenToPlaceColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public int MyBidQuantity {
                get {
                    try {
                        return ((int)(this[this.tableAuction.MyBidQuantityColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MyBidQuantity\' in table \'Auction\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAuction.MyBidQuantityColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public string MyBidGroup {
                get {
                    try {
                        return ((string)(this[this.tableAuction.MyBidGroupColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MyBidGroup\' in table \'Auction\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAuction.MyBidGroupColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public string AuctionCurrency {
                get {
                    try {
                        return ((string)(this[this.tableAuction.AuctionCurrencyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'AuctionCurrency\' in table \'Auction\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAuction.AuctionCurrencyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public string HighBidder {
                get {
                    try {
                        return ((string)(this[this.tableAuction.HighBidderColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'HighBidder\' in table \'Auction\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAuction.HighBidderColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public string Seller {
                get {
                    try {
                        return ((string)(this[this.tableAuction.SellerColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Seller\' in table \'Auction\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAuction.SellerColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.DateTime EndTime {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableAuction.EndTimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EndTime\' in table \'Auction\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAuction.EndTimeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public bool Flagged {
                get {
                    try {
                        return ((bool)(this[this.tableAuction.FlaggedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Flagged\' in table \'Auction\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAuction.FlaggedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public bool InvalidItem {
                get {
                    try {
                        return ((bool)(this[this.tableAuction.InvalidItemColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'InvalidItem\' in table \'Auction\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAuction.InvalidItemColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public string ReserveStatus {
                get {
                    try {
                        return ((string)(this[this.tableAuction.ReserveStatusColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ReserveStatus\' in table \'Auction\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAuction.ReserveStatusColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public bool TrackingProfit {
                get {
                    try {
                        return ((bool)(this[this.tableAuction.TrackingProfitColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TrackingProfit\' in table \'Auction\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAuction.TrackingProfitColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public bool EbayBuyItNow {
                get {
                    try {
                        return ((bool)(this[this.tableAuction.EbayBuyItNowColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EbayBuyItNow\' in table \'Auction\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAuction.EbayBuyItNowColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public string Notes {
                get {
                    try {
                        return ((string)(this[this.tableAuction.NotesColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Notes\' in table \'Auction\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAuction.NotesColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public string Location {
                get {
                    try {
                        return ((string)(this[this.tableAuction.LocationColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Location\' in table \'Auction\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAuction.LocationColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public decimal ReservePrice {
                get {
                    try {
                        return ((decimal)(this[this.tableAuction.ReservePriceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ReservePrice\' in table \'Auction\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAuction.ReservePriceColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public bool ShippingOverriden {
                get {
                    try {
                        return ((bool)(this[this.tableAuction.ShippingOverridenColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ShippingOverriden\' in table \'Auction\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAuction.ShippingOverridenColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public bool ScheduledListing {
                get {
                    try {
                        return ((bool)(this[this.tableAuction.ScheduledListingColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ScheduledListing\' in table \'Auction\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAuction.ScheduledListingColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public bool GiftIcon {
                get {
                    try {
                        return ((bool)(this[this.tableAuction.GiftIconColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'GiftIcon\' in table \'Auction\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAuction.GiftIconColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public bool ListingDesigner {
                get {
                    try {
                        return ((bool)(this[this.tableAuction.ListingDesignerColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ListingDesigner\' in table \'Auction\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAuction.ListingDesignerColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public bool SubTitle {
                get {
                    try {
                        return ((bool)(this[this.tableAuction.SubTitleColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SubTitle\' in table \'Auction\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAuction.SubTitleColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public bool LastRefreshFailed {
                get {
                    try {
                        return ((bool)(this[this.tableAuction.LastRefreshFailedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LastRefreshFailed\' in table \'Auction\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAuction.LastRefreshFailedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public string MyBidInitiated {
                get {
                    try {
                        return ((string)(this[this.tableAuction.MyBidInitiatedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MyBidInitiated\' in table \'Auction\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAuction.MyBidInitiatedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public string MyBidInitiationResponse {
                get {
                    try {
                        return ((string)(this[this.tableAuction.MyBidInitiationResponseColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MyBidInitiationResponse\' in table \'Auction\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAuction.MyBidInitiationResponseColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public string MyBidConfirmationSent {
                get {
                    try {
                        return ((string)(this[this.tableAuction.MyBidConfirmationSentColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MyBidConfirmationSent\' in table \'Auction\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAuction.MyBidConfirmationSentColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public string MyBidConfirmationReceived {
                get {
                    try {
                        return ((string)(this[this.tableAuction.MyBidConfirmationReceivedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MyBidConfirmationReceived\' in table \'Auction\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAuction.MyBidConfirmationReceivedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public bool EbayGalleryPicturePreview {
                get {
                    try {
                        return ((bool)(this[this.tableAuction.EbayGalleryPicturePreviewColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EbayGalleryPicturePreview\' in table \'Auction\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAuction.EbayGalleryPicturePreviewColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public bool EbayGalleryFeatured {
                get {
                    try {
                        return ((bool)(this[this.tableAuction.EbayGalleryFeaturedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EbayGalleryFeatured\' in table \'Auction\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAuction.EbayGalleryFeaturedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public bool EbayBorderOptionSelected {
                get {
                    try {
                        return ((bool)(this[this.tableAuction.EbayBorderOptionSelectedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EbayBorderOptionSelected\' in table \'Auction\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAuction.EbayBorderOptionSelectedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public uint EbayPicsInsertCount {
                get {
                    try {
                        return ((uint)(this[this.tableAuction.EbayPicsInsertCountColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EbayPicsInsertCount\' in table \'Auction\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAuction.EbayPicsInsertCountColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public bool EbayPicLayoutStandard {
                get {
                    try {
                        return ((bool)(this[this.tableAuction.EbayPicLayoutStandardColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EbayPicLayoutStandard\' in table \'Auction\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAuction.EbayPicLayoutStandardColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public bool EbayPicLayoutSlideShow {
                get {
                    try {
                        return ((bool)(this[this.tableAuction.EbayPicLayoutSlideShowColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EbayPicLayoutSlideShow\' in table \'Auction\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAuction.EbayPicLayoutSlideShowColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public bool EbayPicLayoutSupersize {
                get {
                    try {
                        return ((bool)(this[this.tableAuction.EbayPicLayoutSupersizeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EbayPicLayoutSupersize\' in table \'Auction\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAuction.EbayPicLayoutSupersizeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public bool EbayPicLayoutPicturePack {
                get {
                    try {
                        return ((bool)(this[this.tableAuction.EbayPicLayoutPicturePackColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EbayPicLayoutPicturePack\' in table \'Auction\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAuction.EbayPicLayoutPicturePackColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public bool EbayMultipleListings {
                get {
                    try {
                        return ((bool)(this[this.tableAuction.EbayMultipleListingsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EbayMultipleListings\' in table \'Auction\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAuction.EbayMultipleListingsColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public bool EbayFeaturedOnHome {
                get {
                    try {
                        return ((bool)(this[this.tableAuction.EbayFeaturedOnHomeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EbayFeaturedOnHome\' in table \'Auction\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAuction.EbayFeaturedOnHomeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public bool EbayFeaturedPlus {
                get {
                    try {
                        return ((bool)(this[this.tableAuction.EbayFeaturedPlusColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EbayFeaturedPlus\' in table \'Auction\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAuction.EbayFeaturedPlusColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public bool EbayItemHighlighted {
                get {
                    try {
                        return ((bool)(this[this.tableAuction.EbayItemHighlightedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EbayItemHighlighted\' in table \'Auction\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAuction.EbayItemHighlightedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public bool EbayItemBoldFace {
                get {
                    try {
                        return ((bool)(this[this.tableAuction.EbayItemBoldFaceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EbayItemBoldFace\' in table \'Auction\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAuction.EbayItemBoldFaceColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public string MyBidKey {
                get {
                    try {
                        return ((string)(this[this.tableAuction.MyBidKeyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MyBidKey\' in table \'Auction\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAuction.MyBidKeyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public string MyBidUIID {
                get {
                    try {
                        return ((string)(this[this.tableAuction.MyBidUIIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MyBidUIID\' in table \'Auction\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAuction.MyBidUIIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public bool OutBidAlertDisplayed {
                get {
                    try {
                        return ((bool)(this[this.tableAuction.OutBidAlertDisplayedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'OutBidAlertDisplayed\' in table \'Auction\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAuction.OutBidAlertDisplayedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public bool ApplyVAT {
                get {
                    try {
                        return ((bool)(this[this.tableAuction.ApplyVATColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ApplyVAT\' in table \'Auction\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAuction.ApplyVATColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public bool PrivateAuction {
                get {
                    try {
                        return ((bool)(this[this.tableAuction.PrivateAuctionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PrivateAuction\' in table \'Auction\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAuction.PrivateAuctionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public decimal MinimumOpeningBid {
                get {
                    try {
                        return ((decimal)(this[this.tableAuction.MinimumOpeningBidColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MinimumOpeningBid\' in table \'Auction\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAuction.MinimumOpeningBidColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public int Duration {
                get {
                    try {
                        return ((int)(this[this.tableAuction.DurationColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Duration\' in table \'Auction\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAuction.DurationColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public bool EbayMotorcycleAuction {
                get {
                    try {
                        return ((bool)(this[this.tableAuction.EbayMotorcycleAuctionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EbayMotorcycleAuction\' in table \'Auction\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAuction.EbayMotorcycleAuctionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public int UnitsSold {
                get {
                    try {
                        return ((int)(this[this.tableAuction.UnitsSoldColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'UnitsSold\' in table \'Auction\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAuction.UnitsSoldColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public decimal SellerCost {
                get {
                    try {
                        return ((decimal)(this[this.tableAuction.SellerCostColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SellerCost\' in table \'Auction\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAuction.SellerCostColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public bool EBayNonAuctionItem {
                get {
                    try {
                        return ((bool)(this[this.tableAuction.EBayNonAuctionItemColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EBayNonAuctionItem\' in table \'Auction\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAuction.EBayNonAuctionItemColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public bool EbayVehicleAuction {
                get {
                    try {
                        return ((bool)(this[this.tableAuction.EbayVehicleAuctionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EbayVehicleAuction\' in table \'Auction\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAuction.EbayVehicleAuctionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public uint InitialQuantity {
                get {
                    try {
                        return ((uint)(this[this.tableAuction.InitialQuantityColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'InitialQuantity\' in table \'Auction\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAuction.InitialQuantityColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public string EBayAuctionCategory {
                get {
                    try {
                        return ((string)(this[this.tableAuction.EBayAuctionCategoryColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EBayAuctionCategory\' in table \'Auction\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAuction.EBayAuctionCategoryColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public string HighBidderRating {
                get {
                    try {
                        return ((string)(this[this.tableAuction.HighBidderRatingColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'HighBidderRating\' in table \'Auction\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAuction.HighBidderRatingColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public bool BidsChangeFlag {
                get {
                    try {
                        return ((bool)(this[this.tableAuction.BidsChangeFlagColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BidsChangeFlag\' in table \'Auction\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAuction.BidsChangeFlagColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public ushort AuctionSite {
                get {
                    try {
                        return ((ushort)(this[this.tableAuction.AuctionSiteColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'AuctionSite\' in table \'Auction\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAuction.AuctionSiteColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public string AggregateDescription {
                get {
                    try {
                        return ((string)(this[this.tableAuction.AggregateDescriptionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'AggregateDescription\' in table \'Auction\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAuction.AggregateDescriptionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public string SellerRating {
                get {
                    try {
                        return ((string)(this[this.tableAuction.SellerRatingColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SellerRating\' in table \'Auction\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAuction.SellerRatingColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public decimal Shipping {
                get {
                    try {
                        return ((decimal)(this[this.tableAuction.ShippingColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Shipping\' in table \'Auction\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAuction.ShippingColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public string ShippingCurrency {
                get {
                    try {
                        return ((string)(this[this.tableAuction.ShippingCurrencyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ShippingCurrency\' in table \'Auction\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAuction.ShippingCurrencyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public string OverrideShipping {
                get {
                    try {
                        return ((string)(this[this.tableAuction.OverrideShippingColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'OverrideShipping\' in table \'Auction\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAuction.OverrideShippingColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public decimal BuyItNowPrice {
                get {
                    try {
                        return ((decimal)(this[this.tableAuction.BuyItNowPriceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BuyItNowPrice\' in table \'Auction\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAuction.BuyItNowPriceColumn] = value;
                }
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        public class AuctionRowChangeEvent : global::System.EventArgs {
            
            private AuctionRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public AuctionRowChangeEvent(AuctionRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public AuctionRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
    }
}
