/*
 * A Windows Forms screen that sets which menu forms a user may open, storing one row per user and
 * menu in PCSNP_USERPERMISSION. Loading fills the user combo with active users and the checked
 * list with form names from PCSNP_FORM. Changing the user text reloads every item's check state
 * from saved permissions, and Save writes each item back, as an update when a row already exists
 * and as an insert otherwise. All queries share one connection, which each handler closes in its
 * finally block; the adapter, data set and several string fields are reused as scratch between
 * handlers.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Drawing;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public class USERPERMISSIONTWO : Form
    {
        /// <summary>
        /// Own connection built from the connection string that dlac exposes, opened and closed
        /// around each command rather than held open.
        /// </summary>
        SqlConnection con = new SqlConnection();
        SqlCommand cmd;
        SqlDataAdapter da;
        DataSet ds, dsFormStatus;
        DataLAccess dlac = new DataLAccess();
        ComboBox comboboxheadercell = new ComboBox();
        /// <summary>
        /// Scratch strings shared by the handlers; str, for example, is overwritten by both Save
        /// and the user-text reload, so neither may rely on its value between events.
        /// </summary>
        public string userid, status, str, check, text, uid, sname, chkactive, formstatus, isactive, isinactive;

        private System.ComponentModel.IContainer components = null;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripButton1;
        private ToolStripButton toolStripButton2;
        private Button btnSave;
        private Button btnClose;
        private Button btnSelectAll;
        private Button btnDeselectAll;
        private CheckedListBox chkMENU;
        private ComboBox cmbUID;
        private Label label1;

        public USERPERMISSIONTWO()
        {
            // CreateConnection runs before SqlCon is read, so the copied connection string comes
            // from whatever that call sets up.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Runs once on Load: fills the user combo first, then the menu list, which both Save and
        /// the reload later walk by index.
        /// </summary>
        private void User_Permission_Load(object sender, EventArgs e)
        {
            try
            {
                //Display User Id

                comboboxheadercell.DropDownStyle = ComboBoxStyle.DropDownList;
                comboboxheadercell.Visible = true;
                String strDisplay = "select UserId,Status from PCSNP_CREATEUSER where Status='Active'";
                da = new SqlDataAdapter(strDisplay, con);
                ds = new DataSet();
                da.Fill(ds, "PCSNP_CREATEUSER");
                // With no active users the combo keeps no data source and the user id must be
                // typed.
                if (ds.Tables["PCSNP_CREATEUSER"].Rows.Count > 0)
                {
                    cmbUID.DataSource = ds.Tables["PCSNP_CREATEUSER"];
                    cmbUID.DisplayMember = "UserId";
                    // Clearing the selection leaves no user picked, so permissions show only once
                    // a user id is chosen or typed.
                    cmbUID.SelectedIndex = -1;
                }

               

                // Rows whose FormFalse is "Admin" are left out, and so are rows where FormFalse is
                // NULL, because a comparison with NULL is not true in SQL.
                String strmenu = "select FormName from PCSNP_FORM where FormFalse<>@FormFalse";
                da = new SqlDataAdapter(strmenu, con);
                da.SelectCommand.Parameters.AddWithValue("@FormFalse", "Admin");
                ds = new DataSet();
                da.Fill(ds, "PCSNP_FORM");
                if (ds.Tables["PCSNP_FORM"].Rows.Count > 0)
                {
                    for (int k = 0; k < ds.Tables["PCSNP_FORM"].Rows.Count; k++)
                    {
                        // chkMENU is sorted, so item indexes follow alphabetical order, not query
                        // order; Save and the reload both read names from Items, so they stay
                        // consistent.
                        chkMENU.Items.Add(ds.Tables["PCSNP_FORM"].Rows[k]["FormName"].ToString());
                    }
                }

            }
            catch (SqlException se)
            {
                MessageBox.Show(se.Message.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Swallows the system-menu move command (WM_SYSCOMMAND with SC_MOVE after masking the low
        /// four bits), so the window can't be dragged; all other messages go to the base handler.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == 0x112)
            {
                if ((m.WParam.ToInt32() & 0xFFF0) == 0xF010)
                {
                    return;
                }
            }
            base.WndProc(ref m);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
        }

        private void User_Permission_FormClosed(object sender, FormClosedEventArgs e)
        {
            

        }

        /// <summary>
        /// Saves every listed menu for the user, checked or not, so unchecked items are stored as
        /// denied rather than deleted.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            uid = cmbUID.Text.Trim();
            // Only whitespace counts as empty after trimming, so "  " stops here.
            if (string.IsNullOrEmpty(uid))
            {
                MessageBox.Show("User Id Shouldn't Empty");
                cmbUID.Focus();
                return;
            }
            try
            {
                for (int i = 0; i < chkMENU.Items.Count; i++)
                {
                    isactive = "";
                    isinactive = "";
                    // The FormTrue/FormFalse pair gives the IsActive value stored for a granted or
                    // denied item; if the form row is missing both stay "" and an empty IsActive
                    // is written.
                    String strFormName = "select FormFalse,FormTrue from PCSNP_FORM where FormName=@FormName";

                    da = new SqlDataAdapter(strFormName, con);
                    da.SelectCommand.Parameters.AddWithValue("@FormName", (string)chkMENU.Items[i]);
                    dsFormStatus = new DataSet();
                    da.Fill(dsFormStatus, "PCSNP_FORM");
                    if (dsFormStatus.Tables["PCSNP_FORM"].Rows.Count > 0)
                    {
                        isactive = dsFormStatus.Tables["PCSNP_FORM"].Rows[0]["FormTrue"].ToString();
                        isinactive = dsFormStatus.Tables["PCSNP_FORM"].Rows[0]["FormFalse"].ToString();
                    }

                    // Example: user "u1" with item "Sales" checked gets IsTrue "1" and that form's
                    // FormTrue; unchecked gets IsTrue "0" and its FormFalse.
                    if (chkMENU.GetItemChecked(i))
                    {
                        check = "1";
                        formstatus = isactive;
                        str = (string)chkMENU.Items[i];
                    }
                    else
                    {
                        check = "0";
                        formstatus = isinactive;
                        str = (string)chkMENU.Items[i];
                    }
                    con.Open();
                    Boolean userpermissionIsExist = false;
                    string sqlchkcategoryunit = "select UserId,MenuName from PCSNP_USERPERMISSION where UserId=@UserId and MenuName=@MenuName";
                    cmd = new SqlCommand(sqlchkcategoryunit, con);
                    cmd.Parameters.AddWithValue("@UserId", uid);
                    cmd.Parameters.AddWithValue("@MenuName", str);
                    SqlDataReader rs = null;
                    rs = cmd.ExecuteReader();
                    // Existence is decided only by HasRows; the connection is closed next so the
                    // following update or insert can reopen it.
                    userpermissionIsExist = (rs != null && rs.HasRows);
                    con.Close();
                    if (userpermissionIsExist == true)
                    {
                    String strMenu = "update PCSNP_USERPERMISSION set IsActive=@IsActive,IsTrue=@IsTrue where MenuName=@MenuName and UserId=@UserId";
                    cmd = new SqlCommand(strMenu, con);
                    cmd.Parameters.AddWithValue("@IsActive", formstatus);
                    cmd.Parameters.AddWithValue("@IsTrue", check);
                    cmd.Parameters.AddWithValue("@MenuName", str);
                    cmd.Parameters.AddWithValue("@UserId", uid);
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                }
                    // Exactly one of the update or insert branches runs per item, since the flag
                    // is a plain true or false.
                    if (userpermissionIsExist == false)
                    {
                        String strPermission = "insert into PCSNP_USERPERMISSION(MenuName,IsActive,IsTrue,UserId)values(@MenuName,@IsActive,@IsTrue,@UserId)";
                        cmd = new SqlCommand(strPermission, con);
                        cmd.Parameters.AddWithValue("@MenuName", str);
                        cmd.Parameters.AddWithValue("@IsActive", formstatus);
                        cmd.Parameters.AddWithValue("@IsTrue", check);
                        cmd.Parameters.AddWithValue("@UserId", uid);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                    }
                }
                // Reached only if every item saved; an error partway leaves earlier items written
                // and later ones untouched.
                MessageBox.Show("Record Saved Successfully");
                cmbUID.Focus(); 

            }
            catch (SqlException se)
            {
                MessageBox.Show(se.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                con.Close();
            }
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Refresh: unchecks everything and clears the user text, which also fires the text-changed
        /// reload with an empty id.
        /// </summary>
        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < chkMENU.Items.Count; i++)
            {
                chkMENU.SetItemCheckState(i, CheckState.Unchecked);
            }
            cmbUID.Text = "";
            cmbUID.Focus();
        }

        private void btnSelectAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < chkMENU.Items.Count; i++)
            {
                chkMENU.SetItemCheckState(i, CheckState.Checked);
            }
        }

        private void btnDeselectAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < chkMENU.Items.Count; i++)
            {
                chkMENU.SetItemCheckState(i, CheckState.Unchecked);
            }
        }

        /// <summary>
        /// KeyPreview is on, so this sees keys before the focused control.
        /// </summary>
        private void User_Permission_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult result = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                if (result == DialogResult.OK)
                {
                    Close();
                }
                if (result == DialogResult.Cancel)
                {
                    // Cancel leaves the handler so no other key branch runs; after OK the form is
                    // closing and the later checks do not match Escape.
                    return;
                }

            }
           
            if (e.KeyCode == Keys.Return)
            {
                // Suppressing the key stops the focused control from handling Enter itself; focus
                // then moves to the next tab stop, wrapping at the end.
                e.SuppressKeyPress = true;
                this.SelectNextControl(ActiveControl, true, true, true, true);
            }
            // F5 repeats the Refresh toolbar action.
            if (e.KeyCode == Keys.F5)
            {
                for (int i = 0; i < chkMENU.Items.Count; i++)
                {
                    chkMENU.SetItemCheckState(i, CheckState.Unchecked);
                }
                cmbUID.Text = "";
                cmbUID.Focus();
            }
        }

        /// <summary>
        /// Fires on every text change, including each typed character, and issues one query per
        /// menu item each time.
        /// </summary>
        private void cmbUID_TextChanged(object sender, EventArgs e)
        {
            try
            {
                for (int i = 0; i < chkMENU.Items.Count; i++)
                {
                    str = (string)chkMENU.Items[i];
                    String strUser = "select IsTrue from PCSNP_USERPERMISSION where MenuName=@MenuName and UserId=@UserId";
                    da = new SqlDataAdapter(strUser, con);
                    da.SelectCommand.Parameters.AddWithValue("@MenuName", str);
                    da.SelectCommand.Parameters.AddWithValue("@UserId", cmbUID.Text.Trim());
                    ds = new DataSet();
                    da.Fill(ds, "PCSNP_USERPERMISSION");
                    if (ds.Tables["PCSNP_USERPERMISSION"].Rows.Count > 0)
                    {
                        chkactive = ds.Tables["PCSNP_USERPERMISSION"].Rows[0]["IsTrue"].ToString();
                        // Only a value whose text is exactly "True" checks the item; "1", null or
                        // anything else unchecks it.
                        if (chkactive == "True")
                        {
                            chkMENU.SetItemCheckState(i, CheckState.Checked);
                        }
                        else
                        {
                            chkMENU.SetItemCheckState(i, CheckState.Unchecked);
                        }
                    }
                    else
                    {
                        // A user with no saved row for a menu shows that menu unchecked, so
                        // switching users never carries checks over.
                        chkMENU.SetItemCheckState(i, CheckState.Unchecked);
                    }
                }
            }
            catch (SqlException se)
            {
                MessageBox.Show(se.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Disposes designer components only when called from Dispose rather than from a finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: creates the controls, wires the click, text-changed, load, closed and
        /// key handlers, and turns on KeyPreview and a fixed dialog border without a maximize box.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(USERPERMISSIONTWO));
            this.toolStrip1 = new ToolStrip();
            this.toolStripButton1 = new ToolStripButton();
            this.toolStripButton2 = new ToolStripButton();
            this.btnSave = new Button();
            this.btnClose = new Button();
            this.btnSelectAll = new Button();
            this.btnDeselectAll = new Button();
            this.chkMENU = new CheckedListBox();
            this.cmbUID = new ComboBox();
            this.label1 = new Label();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = SystemColors.ActiveCaption;
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
            this.toolStripButton1,
            this.toolStripButton2});
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(1077, 25);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.close_icon;
            this.toolStripButton1.ImageTransparentColor = Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new Size(23, 22);
            this.toolStripButton1.Text = "Close";
            this.toolStripButton1.Click += new EventHandler(this.toolStripButton1_Click);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButton2.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.alert;
            this.toolStripButton2.ImageTransparentColor = Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new Size(23, 22);
            this.toolStripButton2.Text = "Refresh";
            this.toolStripButton2.Click += new EventHandler(this.toolStripButton2_Click);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = SystemColors.ButtonHighlight;
            this.btnSave.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.save;
            this.btnSave.ImageAlign = ContentAlignment.TopCenter;
            this.btnSave.Location = new Point(257, 26);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(75, 42);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "Save";
            this.btnSave.TextAlign = ContentAlignment.BottomCenter;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = SystemColors.ButtonHighlight;
            this.btnClose.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.close_icon;
            this.btnClose.ImageAlign = ContentAlignment.TopCenter;
            this.btnClose.Location = new Point(332, 26);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(75, 42);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "Clos&e";
            this.btnClose.TextAlign = ContentAlignment.BottomCenter;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // btnSelectAll
            // 
            this.btnSelectAll.BackColor = SystemColors.ButtonHighlight;
            this.btnSelectAll.Location = new Point(257, 68);
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.Size = new Size(75, 42);
            this.btnSelectAll.TabIndex = 4;
            this.btnSelectAll.Text = "Select All";
            this.btnSelectAll.UseVisualStyleBackColor = false;
            this.btnSelectAll.Click += new EventHandler(this.btnSelectAll_Click);
            // 
            // btnDeselectAll
            // 
            this.btnDeselectAll.BackColor = SystemColors.ButtonHighlight;
            this.btnDeselectAll.Location = new Point(332, 68);
            this.btnDeselectAll.Name = "btnDeselectAll";
            this.btnDeselectAll.Size = new Size(75, 42);
            this.btnDeselectAll.TabIndex = 5;
            this.btnDeselectAll.Text = "DeSelect All";
            this.btnDeselectAll.UseVisualStyleBackColor = false;
            this.btnDeselectAll.Click += new EventHandler(this.btnDeselectAll_Click);
            // 
            // chkMENU
            // 
            this.chkMENU.BackColor = SystemColors.GradientInactiveCaption;
            this.chkMENU.CheckOnClick = true;
            this.chkMENU.ColumnWidth = 400;
            this.chkMENU.Font = new Font("Trebuchet MS", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.chkMENU.FormattingEnabled = true;
            this.chkMENU.Location = new Point(2, 115);
            this.chkMENU.MultiColumn = true;
            this.chkMENU.Name = "chkMENU";
            this.chkMENU.Size = new Size(1073, 529);
            this.chkMENU.Sorted = true;
            this.chkMENU.TabIndex = 6;
            this.chkMENU.ThreeDCheckBoxes = true;
            // 
            // cmbUID
            // 
            this.cmbUID.AutoCompleteMode = AutoCompleteMode.Suggest;
            this.cmbUID.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cmbUID.Font = new Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cmbUID.FormattingEnabled = true;
            this.cmbUID.Location = new Point(96, 52);
            this.cmbUID.Name = "cmbUID";
            this.cmbUID.Size = new Size(135, 26);
            this.cmbUID.TabIndex = 1;
            this.cmbUID.TextChanged += new EventHandler(this.cmbUID_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Cambria", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new Point(9, 55);
            this.label1.Name = "label1";
            this.label1.Size = new Size(64, 17);
            this.label1.TabIndex = 8;
            this.label1.Text = "USER ID";
            // 
            // USERPERMISSIONTWO
            // 
            this.AutoScaleDimensions = new SizeF(7F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.BackColor = Color.White;
            this.ClientSize = new Size(1077, 647);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbUID);
            this.Controls.Add(this.chkMENU);
            this.Controls.Add(this.btnDeselectAll);
            this.Controls.Add(this.btnSelectAll);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.toolStrip1);
            this.DoubleBuffered = true;
            this.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Margin = new Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.Name = "USERPERMISSIONTWO";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "USER PERMISSION";
            this.FormClosed += new FormClosedEventHandler(this.User_Permission_FormClosed);
            this.Load += new EventHandler(this.User_Permission_Load);
            this.KeyDown += new KeyEventHandler(this.User_Permission_KeyDown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
