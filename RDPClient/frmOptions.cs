/*
 * Dialog that edits a clsPreferences object in place: the caller passes it in with setPreference,
 * Load fills the screen list and copies the object into the controls, and OK copies the controls
 * back into that same instance before closing. getPreference returns the instance received, so
 * edits become visible to the caller only through OK; Cancel leaves it untouched. The radio
 * buttons share one handler that enables only the inputs for the chosen screen mode. A separate
 * button deletes the MSLicensing registry tree under HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RDPClient
{
    public partial class frmOptions : Form
    {
        /// <summary>
        /// Shared with the caller rather than copied; doUpdateUI reads it at Load and
        /// doCollectValues writes into it, so setPreference has to be called before the form is
        /// shown and before OK is pressed.
        /// </summary>
        private clsPreferences objPref;
        /// <summary>
        /// Always item 0 of the screen combo; selecting index 0 means DisplayInCurrentScreen
        /// instead of a named screen.
        /// </summary>
        private const string STR_SCREEN_KEYWORD = "Use current screen";


        public frmOptions()
        {
            InitializeComponent();
        }

        private void frmOptions_Load(object sender, EventArgs e)
        {

            // Rebuilds every control's font from the family that frmLogin.MontserratFonts holds
            // under "Montserrat", at the same size and style the designer uses.
            groupBox_Screen.Font = new Font(frmLogin.MontserratFonts["Montserrat"], 8.249999f, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, 0);
            radioButton_Screen_Span.Font = new Font(frmLogin.MontserratFonts["Montserrat"], 8.249999f, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, 0);
            comboBox_Screen_FullScreenSelection.Font = new Font(frmLogin.MontserratFonts["Montserrat"], 8.249999f, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, 0);
            numericUpDown_Screen_Custom_Vertical.Font = new Font(frmLogin.MontserratFonts["Montserrat"], 8.249999f, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, 0);
            numericUpDown_Screen_Custom_Horizontal.Font = new Font(frmLogin.MontserratFonts["Montserrat"], 8.249999f, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, 0);
            label_Screen_Custom_By.Font = new Font(frmLogin.MontserratFonts["Montserrat"], 8.249999f, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, 0);
            radioButton_Screen_CustomSize.Font = new Font(frmLogin.MontserratFonts["Montserrat"], 8.249999f, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, 0);
            radioButton_Screen_FullScreen.Font = new Font(frmLogin.MontserratFonts["Montserrat"], 8.249999f, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, 0);
            groupBox_Adv.Font = new Font(frmLogin.MontserratFonts["Montserrat"], 8.249999f, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, 0);
            label_Adv_RestTSLicense.Font = new Font(frmLogin.MontserratFonts["Montserrat"], 8.249999f, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, 0);
            button_Adv_ResetTSLicense.Font = new Font(frmLogin.MontserratFonts["Montserrat"], 8.249999f, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, 0);
            button_OK.Font = new Font(frmLogin.MontserratFonts["Montserrat"], 8.249999f, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, 0);
            button_Cancel.Font = new Font(frmLogin.MontserratFonts["Montserrat"], 8.249999f, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, 0);
            groupBox_Redirection.Font = new Font(frmLogin.MontserratFonts["Montserrat"], 8.249999f, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, 0);
            checkBox_Redirection_Clipboard.Font = new Font(frmLogin.MontserratFonts["Montserrat"], 8.249999f, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, 0);
            checkBox_Redirection_Printers.Font = new Font(frmLogin.MontserratFonts["Montserrat"], 8.249999f, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, 0);
            checkBox_Redirection_LocalDrives.Font = new Font(frmLogin.MontserratFonts["Montserrat"], 8.249999f, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, 0);

            // Attached after InitializeComponent, so the designer's defaults don't raise it, but
            // the Checked assignments in doUpdateUI below do.
            radioButton_Screen_FullScreen.CheckedChanged += new EventHandler(radioButton_Screen_CheckedChanged);
            radioButton_Screen_Span.CheckedChanged += new EventHandler(radioButton_Screen_CheckedChanged);
            radioButton_Screen_CustomSize.CheckedChanged += new EventHandler(radioButton_Screen_CheckedChanged);


            // The list has to be filled before doUpdateUI, which looks up the saved screen name
            // among these items; entries follow Screen.AllScreens order after the keyword.
            Screen[] screens = Screen.AllScreens;

            comboBox_Screen_FullScreenSelection.Items.Clear();
            comboBox_Screen_FullScreenSelection.Items.Add(STR_SCREEN_KEYWORD);

            foreach (Screen scrn in screens)
            {
                comboBox_Screen_FullScreenSelection.Items.Add(clsPreferences.GetScreenName(scrn));
            }

            // Default selection; doUpdateUI may override it when a preference is set.
            comboBox_Screen_FullScreenSelection.SelectedIndex = 0;

            doUpdateUI();
        }

        /// <summary>
        /// Stores the reference only; with null, the controls keep their designer defaults (800 by
        /// 600, nothing checked).
        /// </summary>
        public void setPreference(clsPreferences objPreference)
        {
            this.objPref = objPreference;
        }

        public clsPreferences getPreference()
        {
            return objPref;
        }

        private void doUpdateUI()
        {
            if (objPref != null)
            {
                if (objPref.ScreenSizeDef == clsPreferences.ScreenSizeType.FullScreen)
                {
                    radioButton_Screen_FullScreen.Checked = true;
                    if (objPref.DisplayInCurrentScreen)
                    {
                        comboBox_Screen_FullScreenSelection.SelectedIndex = 0;
                    }
                    else
                    {
                        // IndexOf gives -1 when the saved name is no longer in the list, for
                        // example a monitor that is no longer attached. Requiring > 0 also treats
                        // a match on the keyword at index 0 as the fallback, so both cases select
                        // "Use current screen".
                        int iScrn = comboBox_Screen_FullScreenSelection.Items.IndexOf(objPref.DisplayScreenName);

                        if (iScrn > 0)
                        {
                            comboBox_Screen_FullScreenSelection.SelectedIndex = iScrn;
                        }
                        else
                        {
                            comboBox_Screen_FullScreenSelection.SelectedIndex = 0;
                        }
                    }

                }
                else if (objPref.ScreenSizeDef == clsPreferences.ScreenSizeType.Span)
                {
                    radioButton_Screen_Span.Checked = true;
                    comboBox_Screen_FullScreenSelection.SelectedIndex = 0;
                }
                else if (objPref.ScreenSizeDef == clsPreferences.ScreenSizeType.CustomSize)
                {
                    radioButton_Screen_CustomSize.Checked = true;
                    comboBox_Screen_FullScreenSelection.SelectedIndex = 0;
                }

                // NumericUpDown.Value throws ArgumentOutOfRangeException outside Minimum..Maximum,
                // so stored sizes must lie within 1..5000; a stored 0 would fail here.
                numericUpDown_Screen_Custom_Horizontal.Value = objPref.CustomScreenSizeHorizontal;
                numericUpDown_Screen_Custom_Vertical.Value = objPref.CustomScreenSizeVertical;



                checkBox_Redirection_LocalDrives.Checked = objPref.LocalDriveMapping;
                checkBox_Redirection_Printers.Checked = objPref.PrinterMapping;
                checkBox_Redirection_Clipboard.Checked = objPref.ClipboardMapping;
            }
           
        }

        /// <summary>
        /// Runs for both the radio being unchecked and the one being checked, and reads only the
        /// current Checked states, so the double call gives the same result. Full Screen enables
        /// the combo, Custom Size enables both sizes, Span enables neither.
        /// </summary>
        private void radioButton_Screen_CheckedChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                if (radioButton_Screen_FullScreen.Checked)
                {
                    comboBox_Screen_FullScreenSelection.Enabled = true;
                    numericUpDown_Screen_Custom_Horizontal.Enabled = false;
                    numericUpDown_Screen_Custom_Vertical.Enabled = false;
                }
                else if (radioButton_Screen_Span.Checked)
                {
                    comboBox_Screen_FullScreenSelection.Enabled = false;
                    numericUpDown_Screen_Custom_Horizontal.Enabled = false;
                    numericUpDown_Screen_Custom_Vertical.Enabled = false;
                }
                else if (radioButton_Screen_CustomSize.Checked)
                {
                    comboBox_Screen_FullScreenSelection.Enabled = false;
                    numericUpDown_Screen_Custom_Horizontal.Enabled = true;
                    numericUpDown_Screen_Custom_Vertical.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Collects first because setting DialogResult on a modal form closes it, and the caller
        /// reads objPref after ShowDialog returns.
        /// </summary>
        private void button_OK_Click(object sender, EventArgs e)
        {
            doCollectValues();
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// If no radio is checked, ScreenSizeDef and the screen fields keep their previous values,
        /// while the custom sizes and redirection flags are always overwritten.
        /// </summary>
        private void doCollectValues()
        {
           

            if (this.radioButton_Screen_FullScreen.Checked)
            {
                this.objPref.ScreenSizeDef = clsPreferences.ScreenSizeType.FullScreen;
                
                if (comboBox_Screen_FullScreenSelection.SelectedIndex == 0)
                {
                    this.objPref.DisplayInCurrentScreen = true;
                }
                else
                {
                    this.objPref.DisplayInCurrentScreen = false;
                    // Stores the exact text GetScreenName produced, so doUpdateUI can find it
                    // again with IndexOf, provided GetScreenName returns the same text for that
                    // screen next time.
                    this.objPref.DisplayScreenName = comboBox_Screen_FullScreenSelection.SelectedItem.ToString();
                }

            }
            else if (this.radioButton_Screen_Span.Checked)
            {
                objPref.ScreenSizeDef = clsPreferences.ScreenSizeType.Span;
                // Clears the named screen so a later switch back to Full Screen doesn't reuse an
                // old choice unless one is picked again.
                this.objPref.DisplayInCurrentScreen = false;
                this.objPref.DisplayScreenName = string.Empty;
            }
            else if (this.radioButton_Screen_CustomSize.Checked)
            {
                objPref.ScreenSizeDef = clsPreferences.ScreenSizeType.CustomSize;
                this.objPref.DisplayInCurrentScreen = false;
                this.objPref.DisplayScreenName = string.Empty;
            }


            // Written in every mode, so custom sizes persist while another mode is chosen; the
            // 1..5000 range always fits in an int.
            this.objPref.CustomScreenSizeHorizontal = Convert.ToInt32(this.numericUpDown_Screen_Custom_Horizontal.Value);
            this.objPref.CustomScreenSizeVertical = Convert.ToInt32(this.numericUpDown_Screen_Custom_Vertical.Value);


            this.objPref.LocalDriveMapping = checkBox_Redirection_LocalDrives.Checked;
            this.objPref.PrinterMapping = checkBox_Redirection_Printers.Checked;
            this.objPref.ClipboardMapping = checkBox_Redirection_Clipboard.Checked;
        }

        /// <summary>
        /// The designer also sets this button as CancelButton with DialogResult Cancel; objPref is
        /// not touched on this path.
        /// </summary>
        private void button_Cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;

        }

        /// <summary>
        /// Opening SOFTWARE\Microsoft under HKEY_LOCAL_MACHINE for writing needs administrator
        /// rights; without them OpenSubKey throws and the catch shows the exception message.
        /// </summary>
        private void button_Adv_ResetTSLicense_Click(object sender, EventArgs e)
        {
            try
            {
                using (Microsoft.Win32.RegistryKey registryKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft", true))
                {
                    // If SOFTWARE\Microsoft cannot be opened and null comes back, nothing is
                    // deleted and no message appears.
                    if (registryKey != null)
                    {
                        // Opens the key read-only only to test that it exists, and closes it again, so the
                        // "does not exist" message appears instead of an exception from DeleteSubKeyTree.
                        Microsoft.Win32.RegistryKey objLicensingKey = registryKey.OpenSubKey("MSLicensing", false);
                        if (objLicensingKey != null)
                        {
                            objLicensingKey.Close();
                            // DeleteSubKeyTree removes MSLicensing together with all of its
                            // subkeys and values.
                            registryKey.DeleteSubKeyTree("MSLicensing");
                            registryKey.Close();
                        }
                        else
                        {
                            MessageBox.Show("Subkey does not exist");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }
    }
}
