/*
 * Handles the auction form's menu actions for viewing a pending bid, cancelling bids, exiting and
 * exporting the auction grid. The view handler reads one auction row and builds a message about
 * its amount, timing and bid group. The cancel handler works over every selected auction, saving
 * and restyling the grid. Both export handlers pause the refresh timer, ask for a file name,
 * refuse the open auctions file itself and confirm overwrites. They then write text built by
 * CreateExcelData or CreateTabDelimitedData through ModMain.WriteFile; each builder reads the
 * visible grid columns in order, with the row header value, the item number, first.
 */
#region Using statements

using System;
using Microsoft.Win32;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlServerCe;
using System.IO;
using System.Media;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

#endregion

namespace ZalreTec
{
	public partial class frmAuctions : Form
	{
		/// <summary>
		/// Shows a message box about the pending bid on one auction: its maximum amount, when it
		/// will be placed, quantity, user ID and any bid group it belongs to. Exceptions are
		/// logged, not shown to the user.
		/// </summary>
		private void mnuActionViewBid_Click(object sender, EventArgs e)
		{
			string msgPendingBid = "";
			DateTime snipeTime = DateTime.MinValue;
			DateTime auctionEndTime = DateTime.MinValue;
			string strCurrency = "";
			string auctionNum = "";
			int bidQty = 0;
			string strGroup = "";
			string strLinkedList = "";
			int intLinkedCount = 0;
			string strNice = "";
			try
			{
				//Verify id of current auction
			    AuctionsDataSet.AuctionRow curAuction;

			    // With the auctions tab open the selected grid auction is used; otherwise the
			    // auction number is parsed from the lower-cased, trimmed address box and looked up
			    // in _itemController.
			    if(AuctionsTabIsOpen)
				{//currently viewing the auction tab
					auctionNum = SelectedAuction.Number;
					curAuction = SelectedAuction;
				}
				else
				{
					auctionNum = AuctionParser.GetAuctionNumberFromURL(cboAddress.Text.ToLower().Trim(),false);
					curAuction = _itemController[auctionNum];

					if (curAuction == null)
					{
						Logger.LogError(MethodInfo.GetCurrentMethod(),"Auction " + auctionNum + " could not be found" );
					}
				}

				snipeTime = curAuction.MyBidWhenToPlace;
				auctionEndTime = curAuction.EndTime;
				bidQty = curAuction.MyBidQuantity;
				// Duration() makes the gap positive whichever time is later, so the day, hour,
				// minute and second parts used below are never negative.
				TimeSpan elapse = auctionEndTime.Subtract(snipeTime).Duration();
				// Currency text: a code containing "US" gets a leading dollar sign, so 1234.5
				// becomes "$1,234.50". A code ending in "$" is joined directly, as in
				// "C$1,234.50". Any other code is followed by a space, as in "EUR 1,234.50".
				if (curAuction.AuctionCurrency.Contains("US"))
				{
					strCurrency = curAuction.MyBidAmount.ToString("$#,##########0.00");
				}
				else
				{
					if (curAuction.AuctionCurrency.EndsWith("$"))
					{
						strCurrency = curAuction.AuctionCurrency + curAuction.MyBidAmount.ToString("#,##########0.00");
					}
					else
					{
						strCurrency = curAuction.AuctionCurrency + curAuction.MyBidAmount.ToString(" #,##########0.00");
					}
				}

				// A stalled bid group member gets an explanation first, followed by the same
				// maximum bid wording used for ordinary bids.
				if (curAuction.MyBidStatus == "BIDGROUPSTALLED")
				{
					msgPendingBid = "This bid is currently stalled since it is part of a bid group with a winning item. If the winning bid group item is outbid, this bid will be set to pending and will bid at the appropriate time." + Environment.NewLine + Environment.NewLine + " If this bid is ever set to pending a maximum bid of " + strCurrency + " will be placed on this Auction ";
				}
				else
				{
					msgPendingBid = "A maximum bid of " + strCurrency + " will be placed on this Auction ";
				}

				// A snipe time already behind the synchronized eBay clock means the bid goes out
				// at once, so no schedule or countdown is added.
				if (snipeTime < TimeSynchronizer.EbayTime)
				{
					strNice = "as soon as possible";
				}
				else
				{
					// The scheduled time is given in eBay time and in the computer's local time.
					// After that, the gap to the auction end is spelled out with zero parts left
					// out; for example, 1 day, 2 hours, 0 minutes and 5 seconds gives "1 Day, 2
					// hours, 5 seconds before the Auction ends".
					strNice = "on " + snipeTime.ToString("dddd, MMMM d") + " at " + snipeTime.ToString("h:mm:ss tt") + " US West Coast Time (" + TimeSynchronizer.FromEbayTimeToComputerTime(curAuction.MyBidWhenToPlace) + " your computer\'s local time) exactly ";
					if (elapse.Days == 1)
					{
						strNice += "1 Day, ";
					}
					else if (elapse.Days > 1)
					{
						strNice = strNice + Convert.ToString(elapse.Days) + " Days, ";
					}
					if (elapse.Hours == 1)
					{
						strNice += "1 hour, ";
					}
					else if (elapse.Hours > 1)
					{
						strNice = strNice + Convert.ToString(elapse.Hours) + " hours, ";
					}
					// For example, 0 days, 0 hours, 3 minutes and 10 seconds ends up as "3 minutes
					// and 10 seconds before the Auction ends".
					if (elapse.Minutes == 1)
					{
                        strNice += "1 minute";
					}
					else if (elapse.Minutes > 1)
					{
						strNice = strNice + Convert.ToString(elapse.Minutes) + " minutes";
					}

					// A minutes text ("1 minute" or "N minutes") gets " and " before the seconds.
					// "1 Day, " and "1 hour, " end in a space, so with no minutes the seconds
					// follow straight on, as in "1 hour, 30 seconds".
					if (elapse.Minutes > 0)
					{
						strNice = strNice + " and " + Convert.ToString(elapse.Seconds) + " seconds before the Auction ends";
					}
					else
					{
                        strNice = strNice + Convert.ToString(elapse.Seconds) + " seconds before the Auction ends";
					}

				}
				msgPendingBid = msgPendingBid + strNice;

				// Quantity is mentioned only for auctions offering more than one item, and it
				// shows the bid quantity from MyBidQuantity, not the auction's quantity.
				if (curAuction.Quantity > 1)
				{
					msgPendingBid = msgPendingBid + " for a quantity of " + bidQty.ToString("#,##0");
				}

				// The eBay user ID and a closing period finish the main sentence before any bid
				// group text is appended.
				msgPendingBid = msgPendingBid + " using eBay user ID " + curAuction.MyBidUserID;

				msgPendingBid += ".";

				//If this is part of a bid group, say so
				if (curAuction.InBidGroup)
				{
					// Collects every other auction number in the group as "n1, n2, " and counts
					// them; the current auction is recognised and skipped by its number.
					strGroup = curAuction.Group.Name;
					foreach (AuctionsDataSet.AuctionRow linkedbid in curAuction.Group.Items)
					{
						if (linkedbid.Number != auctionNum)
						{
							strLinkedList = strLinkedList + linkedbid.Number + ", ";
							intLinkedCount += 1;
						}
					}
					// A group holding no auction other than this one adds no group text at all.
					if (intLinkedCount > 0)
					{
						// Substring2 is given start 0 and a length two less than the list, which
						// is the size of the trailing ", " separator.
						strLinkedList = MyExtensions.Substring2(strLinkedList, 0, strLinkedList.Length - 2);
						msgPendingBid = msgPendingBid + Environment.NewLine + Environment.NewLine + "This Auction is part of conditional bid group \"" + strGroup + "\" which is ";
						// With exactly one partner, strLinkedList is a single auction number, so
						// it can be used as a key into _itemController to compare snipe times.
						// Whichever auction snipes earlier is the one whose win stops the other
						// snipe.
						if (intLinkedCount == 1)
						{
							msgPendingBid = msgPendingBid + "comprised of this Auction and Auction number " + strLinkedList + ".  ";
							if (curAuction.MyBidWhenToPlace <	_itemController[strLinkedList].MyBidWhenToPlace)
							{
								msgPendingBid = msgPendingBid + "If this auction is won then the snipe on auction number " + strLinkedList + " will not be placed.";
							}
							else
							{
								msgPendingBid = msgPendingBid + "If auction number " + strLinkedList + " is won then the snipe on this auction will not be placed.";
							}
						}
						else
						{
							// With two or more partners, the current auction is put at the front
							// so the message lists the whole group, for example "100, 200, 300".
							strLinkedList = auctionNum + ", " + strLinkedList;
							msgPendingBid = msgPendingBid + "comprised of the following auction numbers: " + strLinkedList + ".  ";
							msgPendingBid = msgPendingBid + "The first auction in this bid group that is won will result in the cancellation of the snipes set up for the other auctions in the bid group.";
						}

					}
				}

				// The dialog title carries the auction description in quotes.
				MessageBox.Show(msgPendingBid, "Pending Bid Status: \"" + curAuction.Description + "\"", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			catch (Exception ex)
			{
				Logger.LogError(MethodInfo.GetCurrentMethod(), ex);
			}
		}

		/// <summary>
		/// Cancels the bid on each selected auction, clears its alert flag and saves the item
		/// controller after each one. Afterwards it restyles the selected grid rows, logs the
		/// affected numbers and refreshes the available row options.
		/// </summary>
		private void mnuActionBidCancel_Click(object sender, EventArgs e)
		{
			try
			{
				string list = "";
				foreach (AuctionsDataSet.AuctionRow curAuction in SelectedAuctions)
				{
					// Each number is prefixed with ", ", so the finished list starts with a
					// separator, as in ", 100, 200".
					list = list + ", " + curAuction.Number;

					curAuction.CancelBid();
					curAuction.AlertRaised = false;
					
					_itemController.Save();
				}

				// The start argument reduces to 2, which passes over the leading ", "; the length
				// argument is the list length less those two characters.
				if (list != "")
					list = MyExtensions.Substring2(list, list.Length - (list.Length - 2), list.Length - 2);

				// Rows are restyled from their bound AuctionRow so the grid shows the cleared bid.
				// This loop reads dgvAuctions.SelectedRows, not the SelectedAuctions collection
				// used above.
				foreach(DataGridViewRow row in dgvAuctions.SelectedRows)
				{
					UpdateRowStyle(row, (row.DataBoundItem as DataRowView).Row as AuctionsDataSet.AuctionRow);
				}

				// The log wording depends on the menu item's current text; afterwards the text is
				// set back to the cancel-pending wording with its access key.
				if (cancelPendingBidToolStripMenuItem.Text == "Cancel pending bid")
				{
					Logger.LogInformation(MethodInfo.GetCurrentMethod(), "Successfully removed pending bid on item(s) " + list, LogCategory.General);
				}
				else
				{
					Logger.LogInformation(MethodInfo.GetCurrentMethod(), "Successfully removed bid information on item(s) " + list, LogCategory.General);
				}
				cancelPendingBidToolStripMenuItem.Text = "&Cancel pending bid";

				// Menu and row options are re-evaluated last, once the bids are cleared and the
				// rows restyled.
				EnableDisableRowOptions();
			}
			catch (Exception ex)
			{
				Logger.LogError(MethodInfo.GetCurrentMethod(), ex);
			}
		}

		/// <summary>
		/// Exits only when VerifyExitWithUser returns true; otherwise nothing changes.
		/// </summary>
		private void mnuFileExit_Click(object sender, EventArgs e)
		{
			try
			{
				if (VerifyExitWithUser())
				{
					// The flag is set before Application.Exit so it is already true while the
					// application shuts down its forms.
					FileExitCalled = true;
					Logger.LogInformation(MethodInfo.GetCurrentMethod(), "Shutting down to to user request.",LogCategory.InterfaceChange);
					Application.Exit();
				}
			}
			catch (Exception ex)
			{
				Logger.LogError(MethodInfo.GetCurrentMethod(), ex);
			}
		}

		/// <summary>
		/// Exports the grid as an HTML worksheet that a spreadsheet program can open. The refresh
		/// timer stays off from before the save dialog opens until the method leaves, and each
		/// return path and the outer catch turn it back on.
		/// </summary>
		private void mnuFileExportExcel_Click(object sender, EventArgs e)
		{
            string fileName = "";
			try
			{
				this.tmrRefresh.Enabled = false;
				// The dialog opens in the local path of the SentryDataDirectory setting.
				this.saveExcelFileDialog.InitialDirectory = Properties.Settings.Default.SentryDataDirectory.LocalPath;
				if (this.saveExcelFileDialog.ShowDialog(this) == DialogResult.OK && ! String.IsNullOrEmpty(this.saveExcelFileDialog.FileName))
				{
					fileName = this.saveExcelFileDialog.FileName.Trim();
					// The chosen name is compared as an exact string with the open auctions file
					// path, so the check only catches an identical spelling.
					if (fileName == _itemController.FilePath)
					{
                        MessageBox.Show("You can not save an export file to the save file name as the current open auctions file", "File Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						this.tmrRefresh.Enabled = true;
						return;
					}
					// A new file needs no confirmation; an existing one is replaced only on a Yes
					// answer.
					if (File.Exists(fileName) == false)
					{
					}
					else
					{
						if (MessageBox.Show("The file " + fileName + " already exists. Do you wish to replace it?", "Overwrite File?", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
						{
							this.tmrRefresh.Enabled = true;
							return;
						}
					}

                    // The data is built before writing, and write failures are caught here so the
                    // message can include the exception text. Unlike the tab-delimited export, a
                    // successful write shows no message.
                    var htmlText = this.CreateExcelData();
					try
					{
                        // A false result from WriteFile is reported as a general problem, without
                        // detail.
                        if (!ModMain.WriteFile(fileName, htmlText, FileMode.Create, false))
						{
                            MessageBox.Show("There was a problem exporting your file.", "Export Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						}
					}
                    catch (Exception err)
					{
                        MessageBox.Show("There was a problem exporting your file: " + err.Message, "Export Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					    Logger.LogWarning(MethodInfo.GetCurrentMethod(), err.Message);
					}
				}
				this.tmrRefresh.Enabled = true;
			}
			catch (Exception ex)
			{
				// The outer catch also restores the timer, so an exception from the dialog or the
				// data builder does not leave refreshing switched off.
				this.tmrRefresh.Enabled = true;
				MessageBox.Show(ex.Message, "", MessageBoxButtons.OK);
				Logger.LogError(MethodInfo.GetCurrentMethod(), ex);
			}
		}

		/// <summary>
		/// Exports the grid as tab-separated text, with the same timer, same-file and overwrite
		/// handling as the Excel export. It uses its own save dialog and sets no starting folder.
		/// </summary>
		private void mnuFileExportTabDelimited_Click(object sender, EventArgs e)
		{
            string fileName = "";
			try
			{
				this.tmrRefresh.Enabled = false;
				// Nothing is written unless the dialog returns OK with a non-empty name; the timer
				// is restored either way.
				if (this.sfdTabDelimited.ShowDialog(this) == DialogResult.OK && ! string.IsNullOrEmpty(this.sfdTabDelimited.FileName))
				{
					fileName = this.sfdTabDelimited.FileName.Trim();
					if (fileName == _itemController.FilePath)
					{
                        MessageBox.Show("You can not save an export file to the save file name as the current open auctions file", "File Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						this.tmrRefresh.Enabled = true;
						return;
					}
					if (File.Exists(fileName) == false)
					{
					}
					else
					{
						if (MessageBox.Show("The file " + fileName + " already exists. Do you wish to replace it?", "Overwrite File?", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
						{
							this.tmrRefresh.Enabled = true;
							return;
						}
					}

                    // A true result from WriteFile shows a confirmation; false shows a general
                    // warning.
                    string tabText = this.CreateTabDelimitedData();
					try
					{
                        if (ModMain.WriteFile(fileName, tabText, FileMode.Create, false))
						{
 							MessageBox.Show("Your file has been exported to a tab-delimited file that can now be imported into another application such as Excel or Access.", "File Exported", MessageBoxButtons.OK, MessageBoxIcon.Information);
						}
						else
						{
							MessageBox.Show("There was a problem exporting your file", "Export Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						}
					}
                    catch (Exception err)
					{
					    Logger.LogWarning(MethodInfo.GetCurrentMethod(), err.Message);
						MessageBox.Show("There was a problem exporting your file: " + err.Message, "Export Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}
				}
				this.tmrRefresh.Enabled = true;
			}
			catch (Exception ex)
			{
				this.tmrRefresh.Enabled = true;
				MessageBox.Show(ex.Message, "", MessageBoxButtons.OK);
				Logger.LogError(MethodInfo.GetCurrentMethod(), ex);
			}
		}

		/// <summary>
		/// Builds a plain HTML table of the grid: a header row of "Item #" and the visible column
		/// headers, then one row per grid row led by its row header value.
		/// </summary>
		private string CreateHTMLData()
		{
			StringWriter htmlFile = new StringWriter();
			int colCount = 0;
			htmlFile.WriteLine("<html>");
			htmlFile.WriteLine("<title>" + Application.ProductName + " Report</title>");
			htmlFile.WriteLine("<body>");

			foreach (DataGridViewColumn col in dgvAuctions.Columns)
			{
				if (col.Visible)
					colCount++;
			}
			// The cols attribute adds one to the visible count for the leading item number column,
			// so 6 visible columns gives cols=7.
			htmlFile.WriteLine("<table cols=" + (colCount + 1) + " width=100% border=1 cellpadding=3>");
			htmlFile.WriteLine("  <tr>");
			htmlFile.WriteLine("    <td style=\"FONT-SIZE: small; FONT-FAMILY: sans-serif\">Item #</td>");
			foreach (DataGridViewColumn col in dgvAuctions.Columns)
			{
				if (col.Visible)
				{
					htmlFile.WriteLine("    <td style=\"FONT-SIZE: small; FONT-FAMILY: sans-serif\">" + col.HeaderText + "</td>");
				}
			}
			htmlFile.WriteLine("  </tr>");

			foreach (DataGridViewRow row in dgvAuctions.Rows)
			{
				htmlFile.WriteLine("  <tr>");
				htmlFile.WriteLine("    <td style=\"FONT-SIZE: xx-small; FONT-FAMILY: sans-serif\">" + row.HeaderCell.FormattedValue + "</td>");
				// Only visible cells are written, which matches the visible headers above so the
				// columns line up.
				foreach (DataGridViewCell cell in row.Cells)
				{
					if (cell.Visible)
					{
						// Blank cells are written as &nbsp; so bordered tables still draw those
						// cells.
						if (cell.FormattedValue.ToString().Trim() == "")
						{
							htmlFile.WriteLine("    <td style=\"FONT-SIZE: xx-small; FONT-FAMILY: sans-serif\">&nbsp;</td>");
						}
						else
						{
							htmlFile.WriteLine("    <td style=\"FONT-SIZE: xx-small; FONT-FAMILY: sans-serif\">" + cell.FormattedValue + "</td>");
						}
					}
				}
				htmlFile.WriteLine("  </tr>");
			}
			htmlFile.WriteLine("</table>");
			htmlFile.WriteLine("</body>");
			htmlFile.WriteLine("</html>");
			// Closing a StringWriter keeps its buffer, so ToString still returns the whole
			// document.
			htmlFile.Close();

			return htmlFile.ToString();
		}

		/// <summary>
		/// Builds tab-separated text: a header line of "Item Number" plus each visible column
		/// header, then one line per grid row with its row header value followed by each visible
		/// cell's formatted value.
		/// </summary>
		private string CreateTabDelimitedData()
		{
			StringWriter tabFile = new StringWriter();
		    StringBuilder line = new StringBuilder();

			line.Append("Item Number");
			foreach (DataGridViewColumn col in dgvAuctions.Columns)
			{
				if (col.Visible)
					line.Append("\t" + col.HeaderText);
			}
			tabFile.WriteLine(line.ToString());
		    // The builder is cleared after each line so text does not carry into the next one;
		    // each line ends with the writer's NewLine.
		    line.Clear();

			foreach (DataGridViewRow row in dgvAuctions.Rows)
			{
				line.Append(row.HeaderCell.FormattedValue);
				foreach (DataGridViewCell cell in row.Cells)
				{
					if (cell.Visible)
						line.Append("\t" + cell.FormattedValue.ToString());
				}
				tabFile.WriteLine(line.ToString());
                line.Clear();
			}
			tabFile.Close();

			return tabFile.ToString();
		}

		/// <summary>
		/// Builds an HTML document with Office namespaces, spreadsheet styles and workbook settings
		/// so a spreadsheet program opens it as a worksheet. It reads the grid through
		/// ModMain.Instance.frmAuctionsInstance.AuctionGrid and writes a bold header row. It then
		/// writes one row per grid row, with links for the item number and the seller.
		/// </summary>
		private string CreateExcelData()
		{
			StringWriter htmlFile = new StringWriter();
			string strAddress = "";
			string strSellerAddress = "";
			string strData = "";
			string strPrefix = "";
			string strAuctionNum = "";

			htmlFile.WriteLine("<html xmlns:o=\"urn:schemas-microsoft-com:office:office\" xmlns:x=\"urn:schemas-microsoft-com:office:excel\" xmlns=\"http://www.w3.org/TR/REC-html40\">");
			htmlFile.WriteLine("<head>");
			htmlFile.WriteLine("<meta http-equiv=Content-Type content=\"text/html; charset=windows-1252\">");
			htmlFile.WriteLine("<meta name=ProgId content=Excel.Sheet>");
			htmlFile.WriteLine("<meta name=Generator content=\"Microsoft Excel 9\">");
			htmlFile.WriteLine("<link rel=File-List href=\"./test_files/filelist.xml\">");
			htmlFile.WriteLine("<link rel=Edit-Time-Data href=\"./test_files/editdata.mso\">");
			htmlFile.WriteLine("<link rel=OLE-Object-Data href=\"./test_files/oledata.mso\">");
			htmlFile.WriteLine("<!--[if gte mso 9]><xml>");
			htmlFile.WriteLine(" <o:DocumentProperties>");
			htmlFile.WriteLine("  <o:Author></o:Author>");
			htmlFile.WriteLine("  <o:LastAuthor></o:LastAuthor>");
			htmlFile.WriteLine("  <o:LastPrinted></o:LastPrinted>");
			htmlFile.WriteLine("  <o:Created></o:Created>");
			htmlFile.WriteLine("  <o:LastSaved></o:LastSaved>");
			htmlFile.WriteLine("  <o:Company></o:Company>");
			htmlFile.WriteLine("  <o:Version></o:Version>");
			htmlFile.WriteLine(" </o:DocumentProperties>");
			htmlFile.WriteLine(" <o:OfficeDocumentSettings>");
			htmlFile.WriteLine("  <o:DownloadComponents/>");
			htmlFile.WriteLine("  <o:LocationOfComponents HRef=\"msowc.cab\"/>");
			htmlFile.WriteLine(" </o:OfficeDocumentSettings>");
			htmlFile.WriteLine("</xml><![endif]-->");
			// The style block defines the shared cell styles; class xl24 is the bold style applied
			// to the header cells written below.
			htmlFile.WriteLine("<style>");
			htmlFile.WriteLine("<!--table");

			htmlFile.WriteLine("    {mso-displayed-decimal-separator:\"\\.\";");
			htmlFile.WriteLine("    mso-displayed-thousand-separator:\"\\,\";}");
			htmlFile.WriteLine("@page");

			htmlFile.WriteLine("    {margin:1.0in .5in 1.0in .5in;");
			htmlFile.WriteLine("    mso-header-margin:.5in;");
			htmlFile.WriteLine("    mso-footer-margin:.5in;");
			htmlFile.WriteLine("    mso-page-orientation:landscape;}");
			htmlFile.WriteLine("tr");

			htmlFile.WriteLine("    {mso-height-source:auto;}");
			htmlFile.WriteLine("col");

			htmlFile.WriteLine("    {mso-width-source:auto;}");
			htmlFile.WriteLine("br");

			htmlFile.WriteLine("    {mso-data-placement:same-cell;}");
			htmlFile.WriteLine(".style0");

			htmlFile.WriteLine("    {mso-number-format:General;");
			htmlFile.WriteLine("    text-align:general;");
			htmlFile.WriteLine("    vertical-align:bottom;");
			htmlFile.WriteLine("    white-space:nowrap;");
			htmlFile.WriteLine("    mso-rotate:0;");
			htmlFile.WriteLine("    mso-rotate:0;");
			htmlFile.WriteLine("    mso-background-source:auto;");
			htmlFile.WriteLine("    mso-pattern:auto;");
			htmlFile.WriteLine("    color:windowtext;");
			htmlFile.WriteLine("    font-size:10.0pt;");
			htmlFile.WriteLine("    font-weight:400;");
			htmlFile.WriteLine("    font-style:normal;");
			htmlFile.WriteLine("    text-decoration:none;");
			htmlFile.WriteLine("    font-family:Arial;");
			htmlFile.WriteLine("    mso-generic-font-family:auto;");
			htmlFile.WriteLine("    mso-font-charset:0;");
			htmlFile.WriteLine("    border:none;");
			htmlFile.WriteLine("    mso-protection:locked visible;");
			htmlFile.WriteLine("    mso-style-name:Normal;");
			htmlFile.WriteLine("    mso-style-id:0;}");
			htmlFile.WriteLine("td");
			htmlFile.WriteLine("    {mso-style-parent:style0;");
			htmlFile.WriteLine("    padding-top:1px;");
			htmlFile.WriteLine("    padding-right:1px;");
			htmlFile.WriteLine("    padding-left:1px;");
			htmlFile.WriteLine("    mso-ignore:padding;");
			htmlFile.WriteLine("    color:windowtext;");
			htmlFile.WriteLine("    font-size:10.0pt;");
			htmlFile.WriteLine("    font-weight:400;");
			htmlFile.WriteLine("    font-style:normal;");
			htmlFile.WriteLine("    text-decoration:none;");
			htmlFile.WriteLine("    font-family:Arial;");
			htmlFile.WriteLine("    mso-generic-font-family:auto;");
			htmlFile.WriteLine("    mso-font-charset:0;");
			htmlFile.WriteLine("    mso-number-format:General;");
			htmlFile.WriteLine("    text-align:general;");
			htmlFile.WriteLine("    vertical-align:bottom;");
			htmlFile.WriteLine("    border:none;");
			htmlFile.WriteLine("    mso-background-source:auto;");
			htmlFile.WriteLine("    mso-pattern:auto;");
			htmlFile.WriteLine("    mso-protection:locked visible;");
			htmlFile.WriteLine("    white-space:nowrap;");
			htmlFile.WriteLine("    mso-rotate:0;}");
			htmlFile.WriteLine(".xl24");
			htmlFile.WriteLine("    {mso-style-parent:style0;");
			htmlFile.WriteLine("    font-weight:700;");
			htmlFile.WriteLine("    font-family:Arial, sans-serif;");
			htmlFile.WriteLine("    mso-font-charset:0;}");
			htmlFile.WriteLine(".xl25");

			htmlFile.WriteLine("    {mso-style-parent:style0;");
			htmlFile.WriteLine("    mso-number-format:\"\\0022$\\0022\\#\\,\\#\\#0\\.00_\\)\\;\\[Red\\]\\\\\\(\\0022$\\0022\\#\\,\\#\\#0\\.00\\\\\\)\";}");
			htmlFile.WriteLine(".xl26");

			htmlFile.WriteLine("    {mso-style-parent:style0;");
			htmlFile.WriteLine("    mso-number-format:\"General Date\";}");
			htmlFile.WriteLine("-->");
			htmlFile.WriteLine("</style>");
			htmlFile.WriteLine("<!--[if gte mso 9]><xml>");
			htmlFile.WriteLine(" <x:ExcelWorkbook>");
			htmlFile.WriteLine("  <x:ExcelWorksheets>");
			htmlFile.WriteLine("   <x:ExcelWorksheet>");
			// The worksheet is named after the application's product name.
			htmlFile.WriteLine("    <x:Name>" + Application.ProductName + " Worksheet</x:Name>");
			htmlFile.WriteLine("    <x:WorksheetOptions>");
			htmlFile.WriteLine("     <x:Print>");
			htmlFile.WriteLine("      <x:ValidPrinterInfo/>");
			htmlFile.WriteLine("      <x:HorizontalResolution>600</x:HorizontalResolution>");
			htmlFile.WriteLine("      <x:VerticalResolution>600</x:VerticalResolution>");
			htmlFile.WriteLine("     </x:Print>");
			htmlFile.WriteLine("     <x:Selected/>");
			htmlFile.WriteLine("     <x:ProtectContents>False</x:ProtectContents>");
			htmlFile.WriteLine("     <x:ProtectObjects>False</x:ProtectObjects>");
			htmlFile.WriteLine("     <x:ProtectScenarios>False</x:ProtectScenarios>");
			htmlFile.WriteLine("    </x:WorksheetOptions>");
			htmlFile.WriteLine("   </x:ExcelWorksheet>");
			htmlFile.WriteLine("  </x:ExcelWorksheets>");
			htmlFile.WriteLine("  <x:WindowHeight>9150</x:WindowHeight>");
			htmlFile.WriteLine("  <x:WindowWidth>14940</x:WindowWidth>");
			htmlFile.WriteLine("  <x:WindowTopX>240</x:WindowTopX>");
			htmlFile.WriteLine("  <x:WindowTopY>255</x:WindowTopY>");
			htmlFile.WriteLine("  <x:ProtectStructure>False</x:ProtectStructure>");
			htmlFile.WriteLine("  <x:ProtectWindows>False</x:ProtectWindows>");
			htmlFile.WriteLine(" </x:ExcelWorkbook>");
			htmlFile.WriteLine("</xml><![endif]-->");
			htmlFile.WriteLine("</head>");
			htmlFile.WriteLine("");
			htmlFile.WriteLine("<body link=blue vlink=purple>");
			htmlFile.WriteLine("");
			// The table carries x:str, and numeric cells below are marked x:num one by one.
			htmlFile.WriteLine("<table x:str border=0 cellpadding=0 cellspacing=0 style='border-collapse:");
			htmlFile.WriteLine(" collapse;table-layout:fixed;'>");

			htmlFile.WriteLine(" <tr>");
			htmlFile.WriteLine("  <td class=xl24>Item Number</td>");
			foreach (DataGridViewColumn col in ModMain.Instance.frmAuctionsInstance.AuctionGrid.Columns)
			{
				if (col.Visible)
					htmlFile.WriteLine("  <td class=xl24>" + col.HeaderText + "</td>");
			}
			htmlFile.WriteLine(" </tr>");

			// The preferred site setting picks two values: the item link base, to which the item
			// number is appended, and a seller contact URL template whose XXXXX and YYYYY are
			// filled in for each row. Any site code not listed falls back to the US values.
			switch (Properties.Settings.Default.PreferredEbaySite)
			{
				case "US":
                    strAddress = SettingsManager.gAppOptions.eBayUSURL;
					strPrefix = "http://contact.ebay.com/ws/eBayISAPI.dll?ShowCoreAskSellerQuestion&requested=XXXXX&iid=YYYYY&frm=284&redirect=0&SSPageName=PageAskSellerQuestion_VI";
					break;
				case "UK":
                    strAddress = SettingsManager.gAppOptions.eBayUKURL;
					strPrefix = "http://contact.ebay.co.uk/ws/eBayISAPI.dll?ShowCoreAskSellerQuestion&requested=XXXXX&iid=YYYYY&frm=284&redirect=0&SSPageName=PageAskSellerQuestion_VI";
					break;
				case "CA":
                    strAddress = SettingsManager.gAppOptions.eBayCAURL;
					strPrefix = "http://contact.ebay.ca/ws/eBayISAPI.dll?ShowCoreAskSellerQuestion&requested=XXXXX&iid=YYYYY&frm=284&redirect=0&SSPageName=PageAskSellerQuestion_VI";
					break;
				case "AU":
					strAddress = SettingsManager.gAppOptions.eBayAUURL;
					strPrefix = "http://contact.ebay.com.au/ws/eBayISAPI.dll?ShowCoreAskSellerQuestion&requested=XXXXX&iid=YYYYY&frm=284&redirect=0&SSPageName=PageAskSellerQuestion_VI";
					break;
				case "DE":
					strAddress = SettingsManager.gAppOptions.eBayDEURL;
					strPrefix = "http://contact.ebay.de/ws/eBayISAPI.dll?ShowCoreAskSellerQuestion&requested=XXXXX&iid=YYYYY&frm=284&redirect=0&SSPageName=PageAskSellerQuestion_VI";
					break;
				case "IT":
					strAddress = SettingsManager.gAppOptions.eBayITURL;
					strPrefix = "http://contact.ebay.it/ws/eBayISAPI.dll?ShowCoreAskSellerQuestion&requested=XXXXX&iid=YYYYY&frm=284&redirect=0&SSPageName=PageAskSellerQuestion_VI";
					break;
				case "AT":
					strAddress = SettingsManager.gAppOptions.eBayATURL;
					strPrefix = "http://contact.ebay.it/ws/eBayISAPI.dll?ShowCoreAskSellerQuestion&requested=XXXXX&iid=YYYYY&frm=284&redirect=0&SSPageName=PageAskSellerQuestion_VI";
					break;
				case "FR":
					strAddress = SettingsManager.gAppOptions.eBayFRURL;
					strPrefix = "http://contact.ebay.fr/ws/eBayISAPI.dll?ShowCoreAskSellerQuestion&requested=XXXXX&iid=YYYYY&frm=284&redirect=0&SSPageName=PageAskSellerQuestion_VI";
					break;
				case "BENL":
					strAddress = SettingsManager.gAppOptions.eBayBENLURL;
					strPrefix = "http://contact.benl.ebay.be/ws/eBayISAPI.dll?ShowCoreAskSellerQuestion&requested=XXXXX&iid=YYYYY&frm=284&redirect=0&SSPageName=PageAskSellerQuestion_VI";
					break;
				case "BEFR":
					strAddress = SettingsManager.gAppOptions.eBayBEFRURL;
					strPrefix = "http://contact.befr.ebay.be/ws/eBayISAPI.dll?ShowCoreAskSellerQuestion&requested=XXXXX&iid=YYYYY&frm=284&redirect=0&SSPageName=PageAskSellerQuestion_VI";
					break;
				case "NL":
					strAddress = SettingsManager.gAppOptions.eBayNLURL;
					strPrefix = "http://contact.ebay.nl/ws/eBayISAPI.dll?ShowCoreAskSellerQuestion&requested=XXXXX&iid=YYYYY&frm=284&redirect=0&SSPageName=PageAskSellerQuestion_VI";
					break;
				case "ES":
					strAddress = SettingsManager.gAppOptions.eBayESURL;
					strPrefix = "http://contact.ebay.es/ws/eBayISAPI.dll?ShowCoreAskSellerQuestion&requested=XXXXX&iid=YYYYY&frm=284&redirect=0&SSPageName=PageAskSellerQuestion_VI";
					break;
				case "CH":
					strAddress = SettingsManager.gAppOptions.eBayCHURL;
					strPrefix = "http://contact.ebay.ch/ws/eBayISAPI.dll?ShowCoreAskSellerQuestion&requested=XXXXX&iid=YYYYY&frm=284&redirect=0&SSPageName=PageAskSellerQuestion_VI";
					break;
				case "IE":
					strAddress = SettingsManager.gAppOptions.eBayIEURL;
					strPrefix = "http://contact.ebay.ie/ws/eBayISAPI.dll?ShowCoreAskSellerQuestion&requested=XXXXX&iid=YYYYY&frm=284&redirect=0&SSPageName=PageAskSellerQuestion_VI";
					break;
				case "IN":
					strAddress = SettingsManager.gAppOptions.eBayINURL;
					strPrefix = "http://contact.ebay.in/ws/eBayISAPI.dll?ShowCoreAskSellerQuestion&requested=XXXXX&iid=YYYYY&frm=284&redirect=0&SSPageName=PageAskSellerQuestion_VI";
					break;
				case "PL":
					strAddress = SettingsManager.gAppOptions.eBayPLURL;
					strPrefix = "http://contact.ebay.pl/ws/eBayISAPI.dll?ShowCoreAskSellerQuestion&requested=XXXXX&iid=YYYYY&frm=284&redirect=0&SSPageName=PageAskSellerQuestion_VI";
					break;
				default:
					strAddress = SettingsManager.gAppOptions.eBayUSURL;
					strPrefix = "http://contact.ebay.com/ws/eBayISAPI.dll?ShowCoreAskSellerQuestion&requested=XXXXX&iid=YYYYY&frm=284&redirect=0&SSPageName=PageAskSellerQuestion_VI";
					break;
			}

			foreach (DataGridViewRow row in ModMain.Instance.frmAuctionsInstance.AuctionGrid.Rows)
			{
				// The row header value is the auction number; it is used as the link text and
				// appended directly to strAddress to form the item link.
				strAuctionNum = row.HeaderCell.FormattedValue.ToString();
				htmlFile.WriteLine(" <tr>");
				htmlFile.WriteLine("  <td \"" + strAuctionNum + "\"><a href=\"" + strAddress + strAuctionNum + "\">" + strAuctionNum + "</a></td>");
				foreach (DataGridViewCell cell in row.Cells)
				{
					if (cell.Visible)
					{
						// Columns are chosen by header text. The numeric ones are right-aligned
						// and tagged x:num so the spreadsheet reads them as numbers. The seller
						// becomes a contact link, and every other column is a plain cell.
						switch (cell.OwningColumn.HeaderText)
						{
							case "High Bid":
								htmlFile.WriteLine("  <td align=right x:num>" + cell.FormattedValue + "</td>");
								break;
							case "BIN Price":
								htmlFile.WriteLine("  <td align=right x:num>" + cell.FormattedValue + "</td>");
								break;
							case "Qty":
								htmlFile.WriteLine("  <td align=right x:num>" + cell.FormattedValue + "</td>");
								break;
							case "Profit":
								htmlFile.WriteLine("  <td align=right x:num>" + cell.FormattedValue + "</td>");
								break;
							case "My Proxy":
								htmlFile.WriteLine("  <td align=right x:num>" + cell.FormattedValue + "</td>");
								break;
							case "Seller":
								// The contact link is filled from the cell's raw Value, while the
								// shown text is its FormattedValue. For example, seller "abc" on
								// item 123 yields "requested=abc&iid=123" in the URL.
								strData = cell.Value.ToString();
								strSellerAddress = strPrefix.Replace("XXXXX", strData);
								strSellerAddress = strSellerAddress.Replace("YYYYY", strAuctionNum);
								htmlFile.WriteLine("  <td \"" + cell.FormattedValue + "\"><a href=\"" + strSellerAddress + "\">" + cell.FormattedValue + "</a></td>");
								break;
							case "Time Remaining":
								htmlFile.WriteLine("  <td>" + cell.FormattedValue + "</td>");
								break;
							default:
								htmlFile.WriteLine("  <td>" + cell.FormattedValue + "</td>");
								break;
						}
					}
				}
				htmlFile.WriteLine(" </tr>");
			}
			// The table and document are closed after the last row; as in the other builders,
			// ToString after Close returns the full text.
			htmlFile.WriteLine("</table>");
			htmlFile.WriteLine("");
			htmlFile.WriteLine("</body>");
			htmlFile.WriteLine("");
			htmlFile.WriteLine("</html>");
			htmlFile.Close();

			return htmlFile.ToString();
		}
	}
}
