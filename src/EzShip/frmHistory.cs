/*
 * A window that lists every shipment row, newest id first, and acts on the selected rows. Reprint
 * prints each selected row's BOL, Pickup Request looks each one up and may queue a pickup command,
 * and Select stores the first selected BOL in bol_no and sets DialogResult to Yes. On load it
 * restores column widths and window size from saved settings, then fills the list. On close it
 * writes the current widths and size back.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace EzShip
{
	/// <summary>
	/// Lists past shipments.
	/// </summary>
	public class frmHistory : System.Windows.Forms.Form
	{
        /// <summary>
        /// Subitem 1 of each row holds the BOL number, and all three button handlers read it from
        /// there. Tag holds the shipment id.
        /// </summary>
        private System.Windows.Forms.ListView lstView;
        private System.Windows.Forms.ColumnHeader colDate;
        private System.Windows.Forms.ColumnHeader colBOL;
        private System.Windows.Forms.ColumnHeader colPickup;
        private System.Windows.Forms.ColumnHeader colName;
        private System.Windows.Forms.ColumnHeader colAddress;
        private System.Windows.Forms.ColumnHeader colCity;
        private ToolStrip toolStrip;
        private ToolStripButton btnReprint;
        private ToolStripButton btnPickup;
        private System.Windows.Forms.ColumnHeader colHazMat;
        private ToolStripButton btnSelect;
        /// <summary>
        /// Set only by btnSelect_Click. It stays null until a row has been selected and Select
        /// pressed.
        /// </summary>
        public String bol_no;
		
		/// <summary>
		/// Disposes the components container, if one exists, only on an explicit dispose, then lets
		/// the base form release its controls.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing ) 
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmHistory));
            this.lstView = new System.Windows.Forms.ListView();
            this.colDate = new System.Windows.Forms.ColumnHeader();
            this.colBOL = new System.Windows.Forms.ColumnHeader();
            this.colPickup = new System.Windows.Forms.ColumnHeader();
            this.colHazMat = new System.Windows.Forms.ColumnHeader();
            this.colName = new System.Windows.Forms.ColumnHeader();
            this.colAddress = new System.Windows.Forms.ColumnHeader();
            this.colCity = new System.Windows.Forms.ColumnHeader();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.btnReprint = new System.Windows.Forms.ToolStripButton();
            this.btnPickup = new System.Windows.Forms.ToolStripButton();
            this.btnSelect = new System.Windows.Forms.ToolStripButton();
            this.toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // lstView
            // 
            this.lstView.AllowColumnReorder = true;
            this.lstView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lstView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colDate,
            this.colBOL,
            this.colPickup,
            this.colHazMat,
            this.colName,
            this.colAddress,
            this.colCity});
            this.lstView.FullRowSelect = true;
            this.lstView.Location = new System.Drawing.Point(0, 28);
            this.lstView.Name = "lstView";
            this.lstView.Size = new System.Drawing.Size(587, 221);
            this.lstView.TabIndex = 0;
            this.lstView.UseCompatibleStateImageBehavior = false;
            this.lstView.View = System.Windows.Forms.View.Details;
            // 
            // colDate
            // 
            this.colDate.Text = "Date";
            // 
            // colBOL
            // 
            this.colBOL.Text = "BOL No.";
            this.colBOL.Width = 70;
            // 
            // colPickup
            // 
            this.colPickup.Text = "Pickup";
            // 
            // colHazMat
            // 
            this.colHazMat.Text = "HazMat";
            // 
            // colName
            // 
            this.colName.Text = "Name";
            this.colName.Width = 85;
            // 
            // colAddress
            // 
            this.colAddress.Text = "Address";
            this.colAddress.Width = 127;
            // 
            // colCity
            // 
            this.colCity.Text = "City";
            this.colCity.Width = 101;
            // 
            // toolStrip
            // 
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnReprint,
            this.btnPickup,
            this.btnSelect});
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(585, 25);
            this.toolStrip.TabIndex = 1;
            this.toolStrip.Text = "toolStrip1";
            // 
            // btnReprint
            // 
            this.btnReprint.Image = ((System.Drawing.Image)(resources.GetObject("btnReprint.Image")));
            this.btnReprint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnReprint.Name = "btnReprint";
            this.btnReprint.Size = new System.Drawing.Size(62, 22);
            this.btnReprint.Text = "RePrint";
            this.btnReprint.Click += new System.EventHandler(this.btnReprint_Click);
            // 
            // btnPickup
            // 
            this.btnPickup.Image = ((System.Drawing.Image)(resources.GetObject("btnPickup.Image")));
            this.btnPickup.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPickup.Name = "btnPickup";
            this.btnPickup.Size = new System.Drawing.Size(100, 22);
            this.btnPickup.Text = "Pickup Request";
            this.btnPickup.Click += new System.EventHandler(this.btnPickup_Click);
            // 
            // btnSelect
            // 
            this.btnSelect.Image = ((System.Drawing.Image)(resources.GetObject("btnSelect.Image")));
            this.btnSelect.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(56, 22);
            this.btnSelect.Text = "Select";
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // frmHistory
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(585, 247);
            this.Controls.Add(this.toolStrip);
            this.Controls.Add(this.lstView);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmHistory";
            this.ShowInTaskbar = false;
            this.Text = "History";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmHistory_FormClosed);
            this.Load += new System.EventHandler(this.frmHistory_Load);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		private System.ComponentModel.IContainer components = null;


		public frmHistory()
		{
			InitializeComponent();
		}

        /// <summary>
        /// DoSQL returns true while a row is current and dbSkip advances to the next, so the loop
        /// reads one shipment per pass and ends on false. An empty table leaves the list cleared.
        /// </summary>
        private void RefreshList() 
        {
            NorleRio.SqlStmt ss = new NorleRio.SqlStmt("mainconn");
            bool rv = ss.DoSQL("SELECT * FROM shipment ORDER BY id DESC");
            lstView.Items.Clear();
            while (rv == true) 
            {
                ListViewItem i = new ListViewItem();
                i.Tag = ss.ifetch("id");
                // The item text fills the first column (Date), so the subitems must be added in
                // column order: BOL, Pickup, HazMat, Name, Address, City.
                i.Text = ss.dtfetch("ship_date").ToString("MMM dd/yyyy HH:mm:ss");
                i.SubItems.Add(ss.fetch("bol_no"));
                // The pick_flag and dg_flag values are shown through YesOrNo in the Pickup and
                // HazMat columns.
                i.SubItems.Add(EzShip.Global.YesOrNo(ss.tfetch("pick_flag")));
                i.SubItems.Add(EzShip.Global.YesOrNo(ss.tfetch("dg_flag")));
                i.SubItems.Add(ss.fetch("st_name"));
                i.SubItems.Add(ss.fetch("st_addr_1"));
                i.SubItems.Add(ss.fetch("st_city"));
                lstView.Items.Add(i);
                rv = ss.dbSkip();
            }
            ss.Close();
        }

        private void frmHistory_Load(object sender, System.EventArgs e)
        {
            // Saved widths are applied before any rows are loaded.
            EzShip.Global.GetColumnWidths(lstView, "HistWidth");
            NorleRio.AppSettings set = new NorleRio.AppSettings();
            // If a size key is absent, the string defaults 280 and 600 are used, and the form is
            // then centred at that size.
            this.Height = EzShip.Global.ToInt32(set.GetKeyDefault("HistScreenH", "280"));
            this.Width = EzShip.Global.ToInt32(set.GetKeyDefault("HistScreenW", "600"));
            EzShip.Global.CenterForm(this);
            RefreshList();
        }

        private void frmHistory_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            // Saving happens on FormClosed, so sizes are stored however the window closes.
            EzShip.Global.SetColumnWidths(lstView, "HistWidth");
            NorleRio.AppSettings set = new NorleRio.AppSettings();
            set.ChangeKey("HistScreenH", this.Height.ToString());
            set.ChangeKey("HistScreenW", this.Width.ToString());
        }

        /// <summary>
        /// One statement object serves both the lookup and the insert for every selected row. A row
        /// whose BOL finds no shipment shows no dialog and writes nothing.
        /// </summary>
        private void btnPickup_Click(object sender, EventArgs e)
        {
            NorleRio.SqlStmt ss = new NorleRio.SqlStmt("mainconn");
            NorleRio.AppSettings set = new NorleRio.AppSettings();
            foreach (ListViewItem i in lstView.SelectedItems)
            {
                String bol = i.SubItems[1].Text;
                frmPickup f = new frmPickup();
                // Single quotes are doubled, so a BOL of A'1 is sent as 'A''1'.
                if (ss.DoSQL("SELECT * FROM shipment WHERE bol_no = '" + bol.Replace("'", "''") + "'") == true)
                {
                    f.txtEmail.Text = ss.fetch("pick_email");
                    // The request date defaults to tomorrow. The early and latest times come from
                    // settings (08:00:00 and 17:00:00 if unset) and parse onto today's date.
                    f.dtpReqDate.Value = DateTime.Now.AddDays(1);
                    String def = set.GetKeyDefault(EzShip.Global.PickupEarly, "08:00:00");
                    f.dtpEarly.Value = DateTime.ParseExact(def, "HH:mm:ss", null);
                    def = set.GetKeyDefault(EzShip.Global.PickupLatest, "17:00:00");
                    f.dtpLatest.Value = DateTime.ParseExact(def, "HH:mm:ss", null);
                    f.txtContact.Text = set.GetKeyDefault(EzShip.Global.PickupContact, "");
                    f.txtPhone.Text = set.GetKeyDefault(EzShip.Global.PickupPhone, "");
                    // Only OK saves the entered times, contact and phone as next time's defaults
                    // and inserts a "P" command row. Cancel writes nothing.
                    if (f.ShowDialog() == DialogResult.OK)
                    {
                        set.ChangeKey(EzShip.Global.PickupEarly, f.dtpEarly.Value.ToString("HH:mm:ss"));
                        set.ChangeKey(EzShip.Global.PickupLatest, f.dtpLatest.Value.ToString("HH:mm:ss"));
                        set.ChangeKey(EzShip.Global.PickupContact, f.txtContact.Text);
                        set.ChangeKey(EzShip.Global.PickupPhone, f.txtPhone.Text);
                        NorleRio.SqlHelper sqh = new NorleRio.SqlHelper();
                        sqh.Add("command", "P");
                        sqh.Add("bol_no", bol);
                        sqh.Add("claims_associate", f.txtContact.Text);
                        sqh.Add("add_date", DateTime.Now);
                        sqh.Add("heated", f.chkHeated.Checked);
                        sqh.Add("liftgate", f.chkLift.Checked);
                        sqh.Add("reqdate", f.dtpReqDate.Value);
                        sqh.Add("early", f.dtpEarly.Value);
                        sqh.Add("latest", f.dtpLatest.Value);
                        sqh.Add("email", f.txtEmail.Text);
                        sqh.Add("phone", f.txtPhone.Text);
                        sqh.Add("notes1", f.txtNotes1.Text);
                        sqh.Add("notes2", f.txtNotes2.Text);
                        String query = sqh.BuildInsert("INSERT INTO commands");
                        ss.DoSQL(query);
                    }
                }
                // Each pickup dialog is disposed inside the loop, whether or not it was shown.
                f.Dispose();
            }
            ss.Close();

        }

        /// <summary>
        /// Each selected row gets its own PrintBOL instance.
        /// </summary>
        private void btnReprint_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem i in lstView.SelectedItems)
            {
                String bol = i.SubItems[1].Text;
                PrintBOL p = new PrintBOL();
                p.Print(bol);
                
            }
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            // With nothing selected, nothing happens. With several rows selected, only the first
            // is used, and setting DialogResult closes a modal dialog.
            if (lstView.SelectedItems.Count > 0)
            {
                ListViewItem i = lstView.SelectedItems[0];
                bol_no = i.SubItems[1].Text;
                this.DialogResult = DialogResult.Yes;
            }

        }

    }
}
