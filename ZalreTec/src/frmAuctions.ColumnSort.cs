/*
 * Handles header clicks on the auctions grid by re-sorting the bound data on EndTime and flipping
 * the clicked column's sort glyph; only columns in Programmatic sort mode react.
 */
using System;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;

namespace ZalreTec
{
    public partial class frmAuctions : Form
    {
        /// <summary>
        /// Whichever column is clicked, the sort key is EndTime: an unsorted or ascending column
        /// switches to descending and a descending one to ascending, so a first click lists the
        /// latest end times first.
        /// </summary>
        private void dgvAuctions_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            DataGridViewColumn newColumn = dgvAuctions.Columns[e.ColumnIndex];

            if (newColumn.SortMode == DataGridViewColumnSortMode.Programmatic)
            {
                switch (newColumn.HeaderCell.SortGlyphDirection)
                {
                    case SortOrder.None:
                        ItemBindingSource.Sort = "EndTime DESC";
                        newColumn.HeaderCell.SortGlyphDirection = SortOrder.Descending;
                        break;
                    case SortOrder.Ascending:
                        ItemBindingSource.Sort = "EndTime DESC";
                        newColumn.HeaderCell.SortGlyphDirection = SortOrder.Descending;
                        break;
                    case SortOrder.Descending:
                        ItemBindingSource.Sort = "EndTime ASC";
                        newColumn.HeaderCell.SortGlyphDirection = SortOrder.Ascending;
                        break;
                }
            }
        }

        static DateTime cmdRefresh_Click_strTime = DateTime.MinValue;
        static string tmrRefresh_Timer_strLastLogit = "";

        public static string gstrAuctionNumberFromBrowser = "";
    }
}
