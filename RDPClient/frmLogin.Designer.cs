namespace RDPClient
{
    partial class frmLogin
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
            this.textBox_Login_Email = new System.Windows.Forms.TextBox();
            this.textBox_Login_Password = new System.Windows.Forms.TextBox();
            this.checkBox_Login_SaveMyCredential = new System.Windows.Forms.CheckBox();
            this.button_Login = new System.Windows.Forms.Button();
            this.button_Options = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // textBox_Login_Email
            // 
            this.textBox_Login_Email.Font = new System.Drawing.Font("Montserrat", 8.249999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_Login_Email.Location = new System.Drawing.Point(12, 12);
            this.textBox_Login_Email.Name = "textBox_Login_Email";
            this.textBox_Login_Email.Size = new System.Drawing.Size(260, 21);
            this.textBox_Login_Email.TabIndex = 0;
            // 
            // textBox_Login_Password
            // 
            this.textBox_Login_Password.Font = new System.Drawing.Font("Montserrat", 8.249999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_Login_Password.Location = new System.Drawing.Point(12, 39);
            this.textBox_Login_Password.Name = "textBox_Login_Password";
            this.textBox_Login_Password.Size = new System.Drawing.Size(260, 21);
            this.textBox_Login_Password.TabIndex = 1;
            this.textBox_Login_Password.UseSystemPasswordChar = true;
            // 
            // checkBox_Login_SaveMyCredential
            // 
            this.checkBox_Login_SaveMyCredential.AutoSize = true;
            this.checkBox_Login_SaveMyCredential.Font = new System.Drawing.Font("Montserrat", 8.249999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBox_Login_SaveMyCredential.Location = new System.Drawing.Point(12, 66);
            this.checkBox_Login_SaveMyCredential.Name = "checkBox_Login_SaveMyCredential";
            this.checkBox_Login_SaveMyCredential.Size = new System.Drawing.Size(130, 19);
            this.checkBox_Login_SaveMyCredential.TabIndex = 2;
            this.checkBox_Login_SaveMyCredential.Text = "Save my credential";
            this.checkBox_Login_SaveMyCredential.UseVisualStyleBackColor = true;
            // 
            // button_Login
            // 
            this.button_Login.Font = new System.Drawing.Font("Montserrat", 8.249999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_Login.Location = new System.Drawing.Point(116, 91);
            this.button_Login.Name = "button_Login";
            this.button_Login.Size = new System.Drawing.Size(75, 23);
            this.button_Login.TabIndex = 3;
            this.button_Login.Text = "Login";
            this.button_Login.UseVisualStyleBackColor = true;
            this.button_Login.Click += new System.EventHandler(this.button_Login_Click);
            // 
            // button_Options
            // 
            this.button_Options.Font = new System.Drawing.Font("Montserrat", 8.249999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_Options.Location = new System.Drawing.Point(197, 91);
            this.button_Options.Name = "button_Options";
            this.button_Options.Size = new System.Drawing.Size(75, 23);
            this.button_Options.TabIndex = 4;
            this.button_Options.Text = "Options";
            this.button_Options.UseVisualStyleBackColor = true;
            this.button_Options.Click += new System.EventHandler(this.button_Options_Click);
            // 
            // frmLogin
            // 
            this.AcceptButton = this.button_Login;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(284, 126);
            this.Controls.Add(this.button_Options);
            this.Controls.Add(this.button_Login);
            this.Controls.Add(this.checkBox_Login_SaveMyCredential);
            this.Controls.Add(this.textBox_Login_Password);
            this.Controls.Add(this.textBox_Login_Email);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "frmLogin";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Login";
            this.Load += new System.EventHandler(this.frmLogin_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.TextBox textBox_Login_Email;
        private System.Windows.Forms.TextBox textBox_Login_Password;
        private System.Windows.Forms.CheckBox checkBox_Login_SaveMyCredential;
        private System.Windows.Forms.Button button_Login;
        private System.Windows.Forms.Button button_Options;
    }
}
