/*
 * Shows the given strings in a checklist, all checked at first, and lets the user change which
 * ones are checked before importing them. Import copies the checked strings into SelectedItems and
 * closes with OK, while Cancel closes with Cancel. A single click goes through
 * FoundItems_ItemCheck, which refreshes the buttons from the count the click will produce. Select
 * All and Select None set ChangingSelectionViaCode so that per-item events are ignored, then
 * refresh the buttons once.
 */
using System.Linq;
using System.Windows.Forms;
using System.Collections.Specialized;

namespace ZalreTec
{
    public class MassAddChecklist : Form
    {
        private System.ComponentModel.IContainer components = null;

        private Label AddCount;
        private CheckedListBox FoundItems;
        private Button SelectAll;
        private Button SelectNone;
        private Button Cancel;
        private Button Import;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MassAddChecklist));
            AddCount = new Label();
            FoundItems = new CheckedListBox();
            SelectAll = new Button();
            SelectNone = new Button();
            Cancel = new Button();
            Import = new Button();
            this.SuspendLayout();
            // 
            // AddCount
            // 
            AddCount.AutoSize = true;
            AddCount.Location = new System.Drawing.Point(13, 13);
            AddCount.Name = "AddCount";
            AddCount.Size = new System.Drawing.Size(153, 13);
            AddCount.TabIndex = 0;
            AddCount.Text = "11 eBay items found for adding";
            // 
            // FoundItems
            // 
            FoundItems.CheckOnClick = true;
            FoundItems.FormattingEnabled = true;
            FoundItems.Location = new System.Drawing.Point(16, 30);
            FoundItems.Name = "FoundItems";
            FoundItems.Size = new System.Drawing.Size(349, 364);
            FoundItems.TabIndex = 1;
            FoundItems.ItemCheck += new ItemCheckEventHandler(FoundItems_ItemCheck);
            // 
            // SelectAll
            // 
            SelectAll.Location = new System.Drawing.Point(16, 416);
            SelectAll.Name = "SelectAll";
            SelectAll.Size = new System.Drawing.Size(75, 23);
            SelectAll.TabIndex = 2;
            SelectAll.Text = "Select All";
            SelectAll.UseVisualStyleBackColor = true;
            SelectAll.Click += new System.EventHandler(SelectAll_Click);
            // 
            // SelectNone
            // 
            SelectNone.Location = new System.Drawing.Point(97, 416);
            SelectNone.Name = "SelectNone";
            SelectNone.Size = new System.Drawing.Size(75, 23);
            SelectNone.TabIndex = 3;
            SelectNone.Text = "Select None";
            SelectNone.UseVisualStyleBackColor = true;
            SelectNone.Click += new System.EventHandler(SelectNone_Click);
            // 
            // Cancel
            // 
            Cancel.Location = new System.Drawing.Point(290, 416);
            Cancel.Name = "Cancel";
            Cancel.Size = new System.Drawing.Size(75, 23);
            Cancel.TabIndex = 4;
            Cancel.Text = "Cancel";
            Cancel.UseVisualStyleBackColor = true;
            Cancel.Click += new System.EventHandler(Cancel_Click);
            // 
            // Import
            // 
            Import.Location = new System.Drawing.Point(209, 417);
            Import.Name = "Import";
            Import.Size = new System.Drawing.Size(75, 23);
            Import.TabIndex = 5;
            Import.Text = "Import";
            Import.UseVisualStyleBackColor = true;
            Import.Click += new System.EventHandler(Import_Click);
            // 
            // MassAddChecklist
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(377, 452);
            this.Controls.Add(Import);
            this.Controls.Add(Cancel);
            this.Controls.Add(SelectNone);
            this.Controls.Add(SelectAll);
            this.Controls.Add(FoundItems);
            this.Controls.Add(AddCount);
            this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            this.Name = "MassAddChecklist";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Mass Add - Watch List";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public MassAddChecklist(StringCollection list)
        {
            InitializeComponent();
            foreach (string s in list)
            {
                // Newly found items should be checked by default. If we didn't check by default,
                // we'd have the weird situation where the label says there are XX new items but
                // none of them are checked, which seems pointless and confusing.
                FoundItems.Items.Add(s, true);
            }
            // Replaces the designer's placeholder text with the real count, so three strings give
            // "3 eBay items found for adding".
            AddCount.Text = list.Count + " eBay items found for adding";
            // Sets the buttons for the starting state, where every added item is checked.
            EnableDisableButtons();
        }

        private StringCollection selectedItems = new StringCollection();
        /// <summary>
        /// Stays empty unless Import was clicked, and then holds only the checked items.
        /// </summary>
        public StringCollection SelectedItems
        {
            get
            {
                return selectedItems;
            }
        }

        /// <summary>
        /// True only while a Select All or Select None loop runs, so that FoundItems_ItemCheck
        /// skips its per-item refresh.
        /// </summary>
        private bool ChangingSelectionViaCode = false;

        private void SelectAll_Click(object sender, System.EventArgs e)
        {
            // The flag must be set before the loop and cleared only after the final refresh.
            ChangingSelectionViaCode = true;
            for (int counter = 0; counter < FoundItems.Items.Count; counter++)
            {
                FoundItems.SetItemChecked(counter, true);
            }
            EnableDisableButtons();
            ChangingSelectionViaCode = false;
        }

        private void SelectNone_Click(object sender, System.EventArgs e)
        {
            ChangingSelectionViaCode = true;
            for (int counter = 0; counter < FoundItems.Items.Count; counter++)
            {
                FoundItems.SetItemChecked(counter, false);
            }
            EnableDisableButtons();
            ChangingSelectionViaCode = false;
        }

        private void Import_Click(object sender, System.EventArgs e)
        {
            // CheckedItems keeps list order, so the imported strings follow the display order.
            // Duplicate input strings that are both checked are both added.
            foreach (string itemToAdd in FoundItems.CheckedItems)
            {
                selectedItems.Add(itemToAdd);
            }
            // Setting DialogResult is what a ShowDialog caller reads to tell an import from a
            // cancel.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void Cancel_Click(object sender, System.EventArgs e)
        {
            // selectedItems is left untouched, so a caller that reads it after cancelling gets an
            // empty collection.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// ItemCheck also fires for every SetItemChecked call, so this handler skips those bulk
        /// changes and SelectAll_Click and SelectNone_Click refresh the buttons once after their
        /// loops.
        /// </summary>
        private void FoundItems_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (ChangingSelectionViaCode == false)
            {
                // ItemCheck fires before the check state changes, so account for the pending change.
                int checkedCount = FoundItems.CheckedItems.Count
                    + (e.NewValue == CheckState.Checked ? 1 : 0)
                    - (e.CurrentValue == CheckState.Checked ? 1 : 0);
                EnableDisableButtons(checkedCount);
            }
        }

        private void EnableDisableButtons()
        {
            // Reads the live checked count, which is only correct when no ItemCheck change is
            // pending, such as after construction or a bulk loop.
            EnableDisableButtons(FoundItems.CheckedItems.Count);
        }

        private void EnableDisableButtons(int checkedCount)
        {
            // With an empty list, 0 equals the item count, so all three buttons start disabled.
            SelectAll.Enabled = checkedCount == FoundItems.Items.Count ? false : true;
            SelectNone.Enabled = checkedCount == 0 ? false : true;
            Import.Enabled = checkedCount == 0 ? false : true;
        }
    }
}
