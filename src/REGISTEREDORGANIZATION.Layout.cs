/*
 * Designer layout of REGISTEREDORGANIZATION: nine inputs in two captioned columns, Tahoma 9pt,
 * with Load wired to its handler.
 */
namespace TRANSPORTMANAGEMENTSOFTWARE
{
    partial class REGISTEREDORGANIZATION
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.Label caption0 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label caption1 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label caption2 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label caption3 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label caption4 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label caption5 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label caption6 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label caption7 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label caption8 = new System.Windows.Forms.Label();
            this.txtFIRM = new System.Windows.Forms.TextBox();
            this.cmbCITY = new System.Windows.Forms.ComboBox();
            this.txtPROCESSORKEY = new System.Windows.Forms.TextBox();
            this.txtHARDWAREKEY = new System.Windows.Forms.TextBox();
            this.cmbCountry = new System.Windows.Forms.ComboBox();
            this.cmbState = new System.Windows.Forms.ComboBox();
            this.dateEnd = new System.Windows.Forms.DateTimePicker();
            this.dateStart = new System.Windows.Forms.DateTimePicker();
            this.txtMachineUid = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // txtFIRM
            // 
            this.txtFIRM.Location = new System.Drawing.Point(137, 8);
            this.txtFIRM.Name = "txtFIRM";
            this.txtFIRM.Size = new System.Drawing.Size(220, 22);
            this.txtFIRM.TabIndex = 0;
            // 
            // cmbCITY
            // 
            this.cmbCITY.Location = new System.Drawing.Point(625, 8);
            this.cmbCITY.Name = "cmbCITY";
            this.cmbCITY.Size = new System.Drawing.Size(220, 22);
            this.cmbCITY.TabIndex = 1;
            this.cmbCITY.FormattingEnabled = true;
            // 
            // txtPROCESSORKEY
            // 
            this.txtPROCESSORKEY.Location = new System.Drawing.Point(137, 36);
            this.txtPROCESSORKEY.Name = "txtPROCESSORKEY";
            this.txtPROCESSORKEY.Size = new System.Drawing.Size(220, 22);
            this.txtPROCESSORKEY.TabIndex = 2;
            // 
            // txtHARDWAREKEY
            // 
            this.txtHARDWAREKEY.Location = new System.Drawing.Point(625, 36);
            this.txtHARDWAREKEY.Name = "txtHARDWAREKEY";
            this.txtHARDWAREKEY.Size = new System.Drawing.Size(220, 22);
            this.txtHARDWAREKEY.TabIndex = 3;
            // 
            // cmbCountry
            // 
            this.cmbCountry.Location = new System.Drawing.Point(137, 64);
            this.cmbCountry.Name = "cmbCountry";
            this.cmbCountry.Size = new System.Drawing.Size(220, 22);
            this.cmbCountry.TabIndex = 4;
            this.cmbCountry.FormattingEnabled = true;
            // 
            // cmbState
            // 
            this.cmbState.Location = new System.Drawing.Point(625, 64);
            this.cmbState.Name = "cmbState";
            this.cmbState.Size = new System.Drawing.Size(220, 22);
            this.cmbState.TabIndex = 5;
            this.cmbState.FormattingEnabled = true;
            // 
            // dateEnd
            // 
            this.dateEnd.Location = new System.Drawing.Point(137, 92);
            this.dateEnd.Name = "dateEnd";
            this.dateEnd.Size = new System.Drawing.Size(220, 22);
            this.dateEnd.TabIndex = 6;
            this.dateEnd.CustomFormat = "dd/MM/yyyy";
            this.dateEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            // 
            // dateStart
            // 
            this.dateStart.Location = new System.Drawing.Point(625, 92);
            this.dateStart.Name = "dateStart";
            this.dateStart.Size = new System.Drawing.Size(220, 22);
            this.dateStart.TabIndex = 7;
            this.dateStart.CustomFormat = "dd/MM/yyyy";
            this.dateStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            // 
            // txtMachineUid
            // 
            this.txtMachineUid.Location = new System.Drawing.Point(137, 120);
            this.txtMachineUid.Name = "txtMachineUid";
            this.txtMachineUid.Size = new System.Drawing.Size(220, 22);
            this.txtMachineUid.TabIndex = 8;
            caption0.AutoSize = true;
            caption0.Location = new System.Drawing.Point(12, 11);
            caption0.Text = "FIRM";
            caption1.AutoSize = true;
            caption1.Location = new System.Drawing.Point(500, 11);
            caption1.Text = "CITY";
            caption2.AutoSize = true;
            caption2.Location = new System.Drawing.Point(12, 39);
            caption2.Text = "PROCESSORKEY";
            caption3.AutoSize = true;
            caption3.Location = new System.Drawing.Point(500, 39);
            caption3.Text = "HARDWAREKEY";
            caption4.AutoSize = true;
            caption4.Location = new System.Drawing.Point(12, 67);
            caption4.Text = "COUNTRY";
            caption5.AutoSize = true;
            caption5.Location = new System.Drawing.Point(500, 67);
            caption5.Text = "STATE";
            caption6.AutoSize = true;
            caption6.Location = new System.Drawing.Point(12, 95);
            caption6.Text = "END";
            caption7.AutoSize = true;
            caption7.Location = new System.Drawing.Point(500, 95);
            caption7.Text = "START";
            caption8.AutoSize = true;
            caption8.Location = new System.Drawing.Point(12, 123);
            caption8.Text = "MACHINE UID";
            // 
            // REGISTEREDORGANIZATION
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 200);
            this.Controls.Add(this.txtFIRM);
            this.Controls.Add(this.cmbCITY);
            this.Controls.Add(this.txtPROCESSORKEY);
            this.Controls.Add(this.txtHARDWAREKEY);
            this.Controls.Add(this.cmbCountry);
            this.Controls.Add(this.cmbState);
            this.Controls.Add(this.dateEnd);
            this.Controls.Add(this.dateStart);
            this.Controls.Add(this.txtMachineUid);
            this.Controls.Add(caption0);
            this.Controls.Add(caption1);
            this.Controls.Add(caption2);
            this.Controls.Add(caption3);
            this.Controls.Add(caption4);
            this.Controls.Add(caption5);
            this.Controls.Add(caption6);
            this.Controls.Add(caption7);
            this.Controls.Add(caption8);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "REGISTEREDORGANIZATION";
            this.Text = "REGISTERED ORGANIZATION";
            this.Load += new System.EventHandler(this.REGISTEREDORGANIZATION_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
