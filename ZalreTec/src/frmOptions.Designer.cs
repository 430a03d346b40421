namespace ZalreTec {
    using System;
    using System.Windows.Forms;

    /// <summary>
    ///     Summary description for frmOptions.
    /// </summary>
    public partial class frmOptions : Form {
        private void InitializeStaticControls() {
            // Comboboxes
            try {
                cboEbaySite.Items.Add("eBay US");
                cboEbaySite.Items.Add("eBay UK");
                cboEbaySite.Items.Add("eBay Canada");
                cboEbaySite.Items.Add("eBay Australia");
                cboEbaySite.Items.Add("eBay Germany");
                cboEbaySite.Items.Add("eBay Italy");
                cboEbaySite.Items.Add("eBay Austria");
                cboEbaySite.Items.Add("eBay France");
                cboEbaySite.Items.Add("eBay Belgium - Dutch");
                cboEbaySite.Items.Add("eBay Belgium - French");
                cboEbaySite.Items.Add("eBay Netherlands");
                cboEbaySite.Items.Add("eBay Spain");
                cboEbaySite.Items.Add("eBay Switzerland");
                cboEbaySite.Items.Add("eBay Ireland");
                cboEbaySite.Items.Add("eBay India");
                cboEbaySite.Items.Add("eBay Poland");

                cboCountry.Items.Add("Australia");
                cboCountry.Items.Add("Austria");
                cboCountry.Items.Add("Belgium");
                cboCountry.Items.Add("Brazil");
                cboCountry.Items.Add("Canada");
                cboCountry.Items.Add("Chile");
                cboCountry.Items.Add("Denmark");
                cboCountry.Items.Add("Egypt");
                cboCountry.Items.Add("Finland");
                cboCountry.Items.Add("France");
                cboCountry.Items.Add("Germany");
                cboCountry.Items.Add("Greece");
                cboCountry.Items.Add("Greenland");
                cboCountry.Items.Add("Iceland");
                cboCountry.Items.Add("Iran");
                cboCountry.Items.Add("Iraq");
                cboCountry.Items.Add("Ireland");
                cboCountry.Items.Add("Israel");
                cboCountry.Items.Add("Italy");
                cboCountry.Items.Add("Japan");
                cboCountry.Items.Add("Luxembourg");
                cboCountry.Items.Add("Mexico");
                cboCountry.Items.Add("Mongolia");
                cboCountry.Items.Add("Netherlands");
                cboCountry.Items.Add("New Zealand");
                cboCountry.Items.Add("Norway");
                cboCountry.Items.Add("Paraguay");
                cboCountry.Items.Add("Portugal");
                cboCountry.Items.Add("People's Republic of China");
                cboCountry.Items.Add("Russia");
                cboCountry.Items.Add("South Africa");
                cboCountry.Items.Add("South Korea");
                cboCountry.Items.Add("Spain");
                cboCountry.Items.Add("Sweden");
                cboCountry.Items.Add("Switzerland");
                cboCountry.Items.Add("Syria");
                cboCountry.Items.Add("Taiwan");
                cboCountry.Items.Add("United Kingdom");
                cboCountry.Items.Add("United States");
            }
            catch (Exception ex) {
                Logger.LogError(System.Reflection.MethodBase.GetCurrentMethod(), ex, "Setting up Country and eBay Site ComboBoxes");
            }
            try {
                cboEndTimeFormat.Items.Add("m/d/yy AM/PM");
                cboEndTimeFormat.Items.Add("m/d/yyyy AM/PM");
                cboEndTimeFormat.Items.Add("mm/dd/yy AM/PM");
                cboEndTimeFormat.Items.Add("mm/dd/yyyy AM/PM");
                cboEndTimeFormat.Items.Add("d/m/yy AM/PM");
                cboEndTimeFormat.Items.Add("d/m/yyyy AM/PM");
                cboEndTimeFormat.Items.Add("dd/mm/yy AM/PM");
                cboEndTimeFormat.Items.Add("dd/mm/yyyy AM/PM");
                cboEndTimeFormat.Items.Add("m/d/yy (24 hr)");
                cboEndTimeFormat.Items.Add("m/d/yyyy (24 hr)");
                cboEndTimeFormat.Items.Add("mm/dd/yy (24 hr)");
                cboEndTimeFormat.Items.Add("mm/dd/yyyy (24 hr)");
                cboEndTimeFormat.Items.Add("d/m/yy (24 hr)");
                cboEndTimeFormat.Items.Add("d/m/yyyy (24 hr)");
                cboEndTimeFormat.Items.Add("dd/mm/yy (24 hr)");
                cboEndTimeFormat.Items.Add("dd/mm/yyyy (24 hr)");
            }
            catch (Exception ex) {
                Logger.LogError(System.Reflection.MethodBase.GetCurrentMethod(), ex, "Setting Up Date time formats");
            }
        }

        private void tabControl_Selected(object sender, TabControlEventArgs e) {
            // On small screens the labels may wrap to multiple lines
            // Here, ensure the size of the element matches the height needed for the inner text
            switch (e.TabPage.Name) {
                case "tpTimeSynchronization": {
                        ModMain.AdjustHeight(lblTimeSynch);
                        ModMain.AdjustHeight(lblTimeZoneExplanation);
                        ModMain.AdjustHeight(chkDisplayTime);
                        }
                    break;

                case "tpAlerts": {
                        ModMain.AdjustHeight(optAlertMyAuctions);
                        ModMain.AdjustHeight(optAlertSnipeResultOnly);
                        ModMain.AdjustHeight(optAlertOutbid);
                        ModMain.AdjustHeight(optAlertAllChanges);
                        ModMain.AdjustHeight(optAlertNone);
                        }
                    break;

                case "tpProxyServer": {
                        ModMain.AdjustHeight(lblProxyIntro);
                        ModMain.AdjustHeight(lblProxyExplanation, 10);
                        }
                    break;

                case "tpGeneral": {
                        ModMain.AdjustHeight(chkLaunchOnWindowsStart, 15);
                        ModMain.AdjustHeight(chkMinOnClose);
                        ModMain.AdjustHeight(chkShowUSDConversion);
                        ModMain.AdjustHeight(AutomaticLogin, 15);
                        ModMain.AdjustHeight(AutomaticUpdate, 15);
                        ModMain.AdjustHeight(chkAskProfit, 15);
                        ModMain.AdjustHeight(chkConfirmDelete, 15);
                        ModMain.AdjustHeight(chkShowIcons, 15);
                        ModMain.AdjustHeight(lblHighButBelowReserveColor);
                        ModMain.AdjustHeight(lblCurrentlyHighBidderColor);
                        ModMain.AdjustHeight(lblOutbid);
                        ModMain.AdjustHeight(lblPendingSnipeColor);
                        ModMain.AdjustHeight(optOpenBrowserNew);
                        ModMain.AdjustHeight(optOpenBrowserSame);
                        ModMain.AdjustHeight(chkPendingSnipeWarning);
                        ModMain.AdjustHeight(chkFastLoad);
                        }
                    break;

                case "tpBrowser": {
                        ModMain.AdjustHeight(chkSuspendRefreshWhenBrowserSelected, 15);
                        ModMain.AdjustHeight(chkNotifyOnAuctionAddFromBrowser, 30);
                        ModMain.AdjustHeight(chkBrowserSilent, 120);
                        ModMain.AdjustHeight(lblHomePageAddress);
                        ModMain.AdjustHeight(lblSearchPageAddress);
                        ModMain.AdjustHeight(lblHomePageExplanation);
                        ModMain.AdjustHeight(lblSearchPageExplanation);
                        }
                    break;

                case "tpGridColumns": {
                        ModMain.AdjustHeight(chkAutoResize);
                        ModMain.AdjustHeight(chkDisplayRatings);
                        ModMain.AdjustHeight(chkDisplayCountdown, 15);
                        ModMain.AdjustHeight(lblEndTimeColumnFormat);
                        }
                    break;
            }
        }

        private void ProxyConfiguration_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
            this.EnableDisableOKByProxySettings();
        }
    }
}
