namespace RDPClient
{
    partial class frmOptions
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOptions));
            this.groupBox_Screen = new System.Windows.Forms.GroupBox();
            this.radioButton_Screen_Span = new System.Windows.Forms.RadioButton();
            this.comboBox_Screen_FullScreenSelection = new System.Windows.Forms.ComboBox();
            this.numericUpDown_Screen_Custom_Vertical = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_Screen_Custom_Horizontal = new System.Windows.Forms.NumericUpDown();
            this.label_Screen_Custom_By = new System.Windows.Forms.Label();
            this.radioButton_Screen_CustomSize = new System.Windows.Forms.RadioButton();
            this.radioButton_Screen_FullScreen = new System.Windows.Forms.RadioButton();
            this.groupBox_Adv = new System.Windows.Forms.GroupBox();
            this.label_Adv_RestTSLicense = new System.Windows.Forms.Label();
            this.button_Adv_ResetTSLicense = new System.Windows.Forms.Button();
            this.button_OK = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.groupBox_Redirection = new System.Windows.Forms.GroupBox();
            this.checkBox_Redirection_Clipboard = new System.Windows.Forms.CheckBox();
            this.checkBox_Redirection_Printers = new System.Windows.Forms.CheckBox();
            this.checkBox_Redirection_LocalDrives = new System.Windows.Forms.CheckBox();
            this.groupBox_Screen.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Screen_Custom_Vertical)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Screen_Custom_Horizontal)).BeginInit();
            this.groupBox_Adv.SuspendLayout();
            this.groupBox_Redirection.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_Screen
            // 
            this.groupBox_Screen.Controls.Add(this.radioButton_Screen_Span);
            this.groupBox_Screen.Controls.Add(this.comboBox_Screen_FullScreenSelection);
            this.groupBox_Screen.Controls.Add(this.numericUpDown_Screen_Custom_Vertical);
            this.groupBox_Screen.Controls.Add(this.numericUpDown_Screen_Custom_Horizontal);
            this.groupBox_Screen.Controls.Add(this.label_Screen_Custom_By);
            this.groupBox_Screen.Controls.Add(this.radioButton_Screen_CustomSize);
            this.groupBox_Screen.Controls.Add(this.radioButton_Screen_FullScreen);
            this.groupBox_Screen.Font = new System.Drawing.Font("Montserrat", 8.249999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox_Screen.Location = new System.Drawing.Point(1, 3);
            this.groupBox_Screen.Name = "groupBox_Screen";
            this.groupBox_Screen.Size = new System.Drawing.Size(308, 106);
            this.groupBox_Screen.TabIndex = 0;
            this.groupBox_Screen.TabStop = false;
            this.groupBox_Screen.Text = "Screen Size";
            // 
            // radioButton_Screen_Span
            // 
            this.radioButton_Screen_Span.AutoSize = true;
            this.radioButton_Screen_Span.Font = new System.Drawing.Font("Montserrat", 8.249999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButton_Screen_Span.Location = new System.Drawing.Point(6, 46);
            this.radioButton_Screen_Span.Name = "radioButton_Screen_Span";
            this.radioButton_Screen_Span.Size = new System.Drawing.Size(52, 19);
            this.radioButton_Screen_Span.TabIndex = 8;
            this.radioButton_Screen_Span.TabStop = true;
            this.radioButton_Screen_Span.Text = "Span";
            this.radioButton_Screen_Span.UseVisualStyleBackColor = true;
            // 
            // comboBox_Screen_FullScreenSelection
            // 
            this.comboBox_Screen_FullScreenSelection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Screen_FullScreenSelection.Font = new System.Drawing.Font("Montserrat", 8.249999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBox_Screen_FullScreenSelection.FormattingEnabled = true;
            this.comboBox_Screen_FullScreenSelection.Location = new System.Drawing.Point(106, 18);
            this.comboBox_Screen_FullScreenSelection.Name = "comboBox_Screen_FullScreenSelection";
            this.comboBox_Screen_FullScreenSelection.Size = new System.Drawing.Size(191, 23);
            this.comboBox_Screen_FullScreenSelection.TabIndex = 7;
            // 
            // numericUpDown_Screen_Custom_Vertical
            // 
            this.numericUpDown_Screen_Custom_Vertical.Enabled = false;
            this.numericUpDown_Screen_Custom_Vertical.Font = new System.Drawing.Font("Montserrat", 8.249999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numericUpDown_Screen_Custom_Vertical.Location = new System.Drawing.Point(190, 73);
            this.numericUpDown_Screen_Custom_Vertical.Maximum = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.numericUpDown_Screen_Custom_Vertical.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_Screen_Custom_Vertical.Name = "numericUpDown_Screen_Custom_Vertical";
            this.numericUpDown_Screen_Custom_Vertical.Size = new System.Drawing.Size(52, 21);
            this.numericUpDown_Screen_Custom_Vertical.TabIndex = 6;
            this.numericUpDown_Screen_Custom_Vertical.Value = new decimal(new int[] {
            600,
            0,
            0,
            0});
            // 
            // numericUpDown_Screen_Custom_Horizontal
            // 
            this.numericUpDown_Screen_Custom_Horizontal.Enabled = false;
            this.numericUpDown_Screen_Custom_Horizontal.Font = new System.Drawing.Font("Montserrat", 8.249999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numericUpDown_Screen_Custom_Horizontal.Location = new System.Drawing.Point(106, 73);
            this.numericUpDown_Screen_Custom_Horizontal.Maximum = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.numericUpDown_Screen_Custom_Horizontal.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_Screen_Custom_Horizontal.Name = "numericUpDown_Screen_Custom_Horizontal";
            this.numericUpDown_Screen_Custom_Horizontal.Size = new System.Drawing.Size(52, 21);
            this.numericUpDown_Screen_Custom_Horizontal.TabIndex = 5;
            this.numericUpDown_Screen_Custom_Horizontal.Value = new decimal(new int[] {
            800,
            0,
            0,
            0});
            // 
            // label_Screen_Custom_By
            // 
            this.label_Screen_Custom_By.AutoSize = true;
            this.label_Screen_Custom_By.Font = new System.Drawing.Font("Montserrat", 8.249999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Screen_Custom_By.Location = new System.Drawing.Point(164, 75);
            this.label_Screen_Custom_By.Name = "label_Screen_Custom_By";
            this.label_Screen_Custom_By.Size = new System.Drawing.Size(20, 15);
            this.label_Screen_Custom_By.TabIndex = 3;
            this.label_Screen_Custom_By.Text = "by";
            this.label_Screen_Custom_By.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // radioButton_Screen_CustomSize
            // 
            this.radioButton_Screen_CustomSize.AutoSize = true;
            this.radioButton_Screen_CustomSize.Font = new System.Drawing.Font("Montserrat", 8.249999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButton_Screen_CustomSize.Location = new System.Drawing.Point(6, 73);
            this.radioButton_Screen_CustomSize.Name = "radioButton_Screen_CustomSize";
            this.radioButton_Screen_CustomSize.Size = new System.Drawing.Size(94, 19);
            this.radioButton_Screen_CustomSize.TabIndex = 1;
            this.radioButton_Screen_CustomSize.TabStop = true;
            this.radioButton_Screen_CustomSize.Text = "Custom Size";
            this.radioButton_Screen_CustomSize.UseVisualStyleBackColor = true;
            // 
            // radioButton_Screen_FullScreen
            // 
            this.radioButton_Screen_FullScreen.AutoSize = true;
            this.radioButton_Screen_FullScreen.Font = new System.Drawing.Font("Montserrat", 8.249999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButton_Screen_FullScreen.Location = new System.Drawing.Point(6, 19);
            this.radioButton_Screen_FullScreen.Name = "radioButton_Screen_FullScreen";
            this.radioButton_Screen_FullScreen.Size = new System.Drawing.Size(86, 19);
            this.radioButton_Screen_FullScreen.TabIndex = 0;
            this.radioButton_Screen_FullScreen.TabStop = true;
            this.radioButton_Screen_FullScreen.Text = "Full Screen";
            this.radioButton_Screen_FullScreen.UseVisualStyleBackColor = true;
            // 
            // groupBox_Adv
            // 
            this.groupBox_Adv.Controls.Add(this.label_Adv_RestTSLicense);
            this.groupBox_Adv.Controls.Add(this.button_Adv_ResetTSLicense);
            this.groupBox_Adv.Font = new System.Drawing.Font("Montserrat", 8.249999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox_Adv.Location = new System.Drawing.Point(1, 184);
            this.groupBox_Adv.Name = "groupBox_Adv";
            this.groupBox_Adv.Size = new System.Drawing.Size(308, 79);
            this.groupBox_Adv.TabIndex = 1;
            this.groupBox_Adv.TabStop = false;
            this.groupBox_Adv.Text = "Advanced";
            this.groupBox_Adv.Visible = false;
            // 
            // label_Adv_RestTSLicense
            // 
            this.label_Adv_RestTSLicense.AutoSize = true;
            this.label_Adv_RestTSLicense.Font = new System.Drawing.Font("Montserrat", 8.249999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Adv_RestTSLicense.Location = new System.Drawing.Point(11, 45);
            this.label_Adv_RestTSLicense.Name = "label_Adv_RestTSLicense";
            this.label_Adv_RestTSLicense.Size = new System.Drawing.Size(313, 30);
            this.label_Adv_RestTSLicense.TabIndex = 1;
            this.label_Adv_RestTSLicense.Text = "Remove remote desktop license installed in this system.\r\n(Requires Administrator permission)";
            // 
            // button_Adv_ResetTSLicense
            // 
            this.button_Adv_ResetTSLicense.Font = new System.Drawing.Font("Montserrat", 8.249999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_Adv_ResetTSLicense.Location = new System.Drawing.Point(11, 19);
            this.button_Adv_ResetTSLicense.Name = "button_Adv_ResetTSLicense";
            this.button_Adv_ResetTSLicense.Size = new System.Drawing.Size(195, 23);
            this.button_Adv_ResetTSLicense.TabIndex = 0;
            this.button_Adv_ResetTSLicense.Text = "Reset remote desktop license";
            this.button_Adv_ResetTSLicense.UseVisualStyleBackColor = true;
            this.button_Adv_ResetTSLicense.Click += new System.EventHandler(this.button_Adv_ResetTSLicense_Click);
            // 
            // button_OK
            // 
            this.button_OK.Font = new System.Drawing.Font("Montserrat", 8.249999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_OK.Location = new System.Drawing.Point(77, 269);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(75, 23);
            this.button_OK.TabIndex = 2;
            this.button_OK.Text = "OK";
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // button_Cancel
            // 
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Cancel.Font = new System.Drawing.Font("Montserrat", 8.249999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_Cancel.Location = new System.Drawing.Point(159, 269);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(75, 23);
            this.button_Cancel.TabIndex = 3;
            this.button_Cancel.Text = "Cancel";
            this.button_Cancel.UseVisualStyleBackColor = true;
            this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
            // 
            // groupBox_Redirection
            // 
            this.groupBox_Redirection.Controls.Add(this.checkBox_Redirection_Clipboard);
            this.groupBox_Redirection.Controls.Add(this.checkBox_Redirection_Printers);
            this.groupBox_Redirection.Controls.Add(this.checkBox_Redirection_LocalDrives);
            this.groupBox_Redirection.Font = new System.Drawing.Font("Montserrat", 8.249999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox_Redirection.Location = new System.Drawing.Point(1, 111);
            this.groupBox_Redirection.Name = "groupBox_Redirection";
            this.groupBox_Redirection.Size = new System.Drawing.Size(308, 71);
            this.groupBox_Redirection.TabIndex = 4;
            this.groupBox_Redirection.TabStop = false;
            this.groupBox_Redirection.Text = "Redirection";
            // 
            // checkBox_Redirection_Clipboard
            // 
            this.checkBox_Redirection_Clipboard.AutoSize = true;
            this.checkBox_Redirection_Clipboard.Font = new System.Drawing.Font("Montserrat", 8.249999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBox_Redirection_Clipboard.Location = new System.Drawing.Point(97, 42);
            this.checkBox_Redirection_Clipboard.Name = "checkBox_Redirection_Clipboard";
            this.checkBox_Redirection_Clipboard.Size = new System.Drawing.Size(78, 19);
            this.checkBox_Redirection_Clipboard.TabIndex = 2;
            this.checkBox_Redirection_Clipboard.Text = "Clipboard";
            this.checkBox_Redirection_Clipboard.UseVisualStyleBackColor = true;
            // 
            // checkBox_Redirection_Printers
            // 
            this.checkBox_Redirection_Printers.AutoSize = true;
            this.checkBox_Redirection_Printers.Font = new System.Drawing.Font("Montserrat", 8.249999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBox_Redirection_Printers.Location = new System.Drawing.Point(11, 42);
            this.checkBox_Redirection_Printers.Name = "checkBox_Redirection_Printers";
            this.checkBox_Redirection_Printers.Size = new System.Drawing.Size(68, 19);
            this.checkBox_Redirection_Printers.TabIndex = 1;
            this.checkBox_Redirection_Printers.Text = "Printers";
            this.checkBox_Redirection_Printers.UseVisualStyleBackColor = true;
            // 
            // checkBox_Redirection_LocalDrives
            // 
            this.checkBox_Redirection_LocalDrives.AutoSize = true;
            this.checkBox_Redirection_LocalDrives.Font = new System.Drawing.Font("Montserrat", 8.249999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBox_Redirection_LocalDrives.Location = new System.Drawing.Point(11, 19);
            this.checkBox_Redirection_LocalDrives.Name = "checkBox_Redirection_LocalDrives";
            this.checkBox_Redirection_LocalDrives.Size = new System.Drawing.Size(137, 19);
            this.checkBox_Redirection_LocalDrives.TabIndex = 0;
            this.checkBox_Redirection_LocalDrives.Text = "Local drive mapping";
            this.checkBox_Redirection_LocalDrives.UseVisualStyleBackColor = true;
            // 
            // frmOptions
            // 
            this.AcceptButton = this.button_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.button_Cancel;
            this.ClientSize = new System.Drawing.Size(310, 298);
            this.Controls.Add(this.groupBox_Redirection);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.groupBox_Adv);
            this.Controls.Add(this.groupBox_Screen);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmOptions";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Options";
            this.Load += new System.EventHandler(this.frmOptions_Load);
            this.groupBox_Screen.ResumeLayout(false);
            this.groupBox_Screen.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Screen_Custom_Vertical)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Screen_Custom_Horizontal)).EndInit();
            this.groupBox_Adv.ResumeLayout(false);
            this.groupBox_Adv.PerformLayout();
            this.groupBox_Redirection.ResumeLayout(false);
            this.groupBox_Redirection.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox groupBox_Screen;
        private System.Windows.Forms.NumericUpDown numericUpDown_Screen_Custom_Vertical;
        private System.Windows.Forms.NumericUpDown numericUpDown_Screen_Custom_Horizontal;
        private System.Windows.Forms.Label label_Screen_Custom_By;
        private System.Windows.Forms.RadioButton radioButton_Screen_CustomSize;
        private System.Windows.Forms.RadioButton radioButton_Screen_FullScreen;
        private System.Windows.Forms.GroupBox groupBox_Adv;
        private System.Windows.Forms.Label label_Adv_RestTSLicense;
        private System.Windows.Forms.Button button_Adv_ResetTSLicense;
        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.Button button_Cancel;
        private System.Windows.Forms.GroupBox groupBox_Redirection;
        private System.Windows.Forms.CheckBox checkBox_Redirection_Clipboard;
        private System.Windows.Forms.CheckBox checkBox_Redirection_Printers;
        private System.Windows.Forms.CheckBox checkBox_Redirection_LocalDrives;
        private System.Windows.Forms.ComboBox comboBox_Screen_FullScreenSelection;
        private System.Windows.Forms.RadioButton radioButton_Screen_Span;
    }
}
