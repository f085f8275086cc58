using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Text;
using System.IO;
using System.Security.Cryptography;
using System.ServiceModel;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Win32;
using RDPClient.HostingWebSvc;

namespace RDPClient
{
    public partial class frmLogin : Form
    {
        /// <summary>
        /// Holds the shipped Montserrat TTF when the system has no Montserrat installed. It lives
        /// as long as the program, because the families taken from it need it.
        /// </summary>
        private static PrivateFontCollection objPrivateFonts = new PrivateFontCollection();
        /// <summary>
        /// Montserrat font families keyed by family name, used by every form for its controls.
        /// </summary>
        public static Dictionary<String, FontFamily> MontserratFonts = doLoadMontserratFonts();

        /// <summary>
        /// Preferences read from the preference file at Load, edited by frmOptions and used to connect.
        /// </summary>
        private clsPreferences objPref;

        public frmLogin()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Prefers an installed Montserrat, otherwise loads the TTF from the Fonts folder beside
        /// the executable. On any failure the error is logged and an empty dictionary is returned,
        /// so callers must allow for a missing key.
        /// </summary>
        private static Dictionary<String, FontFamily> doLoadMontserratFonts()
        {
            Dictionary<String, FontFamily> dicFonts = new Dictionary<String, FontFamily>();
            try
            {
                FontFamily objFamily = Array.Find(new InstalledFontCollection().Families, objInstalled => objInstalled.Name == "Montserrat");
                if (objFamily == null)
                {
                    // objPrivateFonts is set before this runs only because its declaration comes
                    // before MontserratFonts. Static field initializers run in textual order.
                    objPrivateFonts.AddFontFile(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Fonts", "Montserrat-Regular.ttf"));
                    objFamily = objPrivateFonts.Families[0];
                }
                // Keyed by the family name the font reports, which can differ from the file name.
                dicFonts[objFamily.Name] = objFamily;
            }
            catch (Exception ex)
            {
                clsLogModule.AppendLogMessage(ex.ToString());
            }

            return dicFonts;
        }

        private void frmLogin_Load(object sender, EventArgs e)
        {
            Extensions.SetPlaceholder(ref textBox_Login_Email, "Email");
            Extensions.SetPlaceholder(ref textBox_Login_Password, "Password");

            // Read once at load. This same object is handed to frmOptions and used by doConnect.
            objPref = clsPreferences.ReadPreferenceFromFile(clsGlobalConstants.STR_PREF_FILE_FULL_PATH);

            // fills the saved credential back
            try
            {
                using (RegistryKey objKey = Registry.CurrentUser.OpenSubKey(clsGlobalConstants.STR_REG_LOC_LOGIN_CREDENTIAL))
                {
                    // The flag is stored as "True" or "False" text. A missing value counts as
                    // false, and a missing key skips the whole fill.
                    if (objKey != null && Convert.ToBoolean(objKey.GetValue(clsGlobalConstants.STR_REG_KEY_SAVE_MY_CREDENTIAL, false)))
                    {
                        textBox_Login_Email.Text = objKey.GetValue(clsGlobalConstants.STR_REG_KEY_LOGIN_EMAIL, String.Empty).ToString();
                        // A stored value that is not valid hex, or does not decrypt, throws and is
                        // logged. The email from the line above stays filled and the box stays
                        // unchecked.
                        textBox_Login_Password.Text = clsAES.GetDecryptedString(objKey.GetValue(clsGlobalConstants.STR_REG_KEY_LOGIN_PASSWORD, String.Empty).ToString());
                        checkBox_Login_SaveMyCredential.Checked = true;
                    }
                }
            }
            catch (Exception ex)
            {
                clsLogModule.AppendLogMessage(ex.ToString());
            }
        }

        private void button_Login_Click(object sender, EventArgs e)
        {
            // Runs before the service call, so the checkbox choice is stored even when the login
            // then fails.
            doSaveCredential();

            try
            {
                RdpDetails objRdpDetails = doGetRdpDetails(textBox_Login_Email.Text, textBox_Login_Password.Text);
                if (objRdpDetails.IsValid)
                {
                    doConnect(objRdpDetails);
                }
                else
                {
                    MessageBox.Show("Login failed: the email or the password is not correct.");
                }
            }
            catch (Exception ex)
            {
                clsLogModule.AppendLogMessage(ex.ToString());
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Saves the email and the encrypted password when "save my credential" is checked, else clears them.
        /// </summary>
        private void doSaveCredential()
        {
            try
            {
                using (RegistryKey objKey = Registry.CurrentUser.CreateSubKey(clsGlobalConstants.STR_REG_LOC_LOGIN_CREDENTIAL))
                {
                    Boolean bolSave = checkBox_Login_SaveMyCredential.Checked;
                    // Stored through bool.ToString so that the Convert.ToBoolean call at load
                    // reads it back.
                    objKey.SetValue(clsGlobalConstants.STR_REG_KEY_SAVE_MY_CREDENTIAL, bolSave.ToString());
                    objKey.SetValue(clsGlobalConstants.STR_REG_KEY_LOGIN_EMAIL, bolSave ? textBox_Login_Email.Text : String.Empty);
                    // Unchecking clears the stored email and password, not only the flag.
                    objKey.SetValue(clsGlobalConstants.STR_REG_KEY_LOGIN_PASSWORD, bolSave ? clsAES.GetEncryptedString(textBox_Login_Password.Text) : String.Empty);
                }
            }
            catch (Exception ex)
            {
                clsLogModule.AppendLogMessage(ex.ToString());
            }
        }

        /// <summary>
        /// Asks the hosting web service for the remote desktop details of the account.
        /// </summary>
        public RdpDetails doGetRdpDetails(String strEmail, String strPassword)
        {
            AppHostingServiceClient objClient = new AppHostingServiceClient(clsCustomHttpBinding.doCreateBasicHttpBinding(), new EndpointAddress(clsGlobalConstants.STR_WEB_SERVICE_END_POINT));
            // called off the UI thread: under Mono the call's completions would wait for the UI thread's blocked message loop
            RdpDetails objRdpDetails = Task.Run(() => objClient.GetRdpDetails(strEmail, strPassword)).GetAwaiter().GetResult();
            objClient.Close();
            return objRdpDetails;
        }

        /// <summary>
        /// Writes the .rdp file from the details and the preferences, and starts the remote desktop client on it.
        /// </summary>
        private void doConnect(RdpDetails objRdpDetails)
        {
            List<String> lstLines = new List<String>();
            lstLines.Add("full address:s:" + objRdpDetails.ServerIP);
            lstLines.Add("username:s:" + objRdpDetails.Username);
            // UTF-16 bytes protected with DPAPI for the current Windows user. Only that user on
            // this machine can unprotect them when the client reads the file.
            byte[] arrPassword = ProtectedData.Protect(Encoding.Unicode.GetBytes(objRdpDetails.Password), null, DataProtectionScope.CurrentUser);
            // BitConverter gives "0A-1B"; removing the dashes leaves the plain hex "0A1B".
            lstLines.Add("password 51:b:" + BitConverter.ToString(arrPassword).Replace("-", ""));

            // In .rdp files, screen mode id 2 means full screen and 1 means windowed.
            if (objPref.ScreenSizeDef == clsPreferences.ScreenSizeType.FullScreen)
            {
                Screen objScreen = null;
                if (!objPref.DisplayInCurrentScreen)
                {
                    objScreen = clsPreferences.FindScreenObject(Screen.AllScreens, objPref.DisplayScreenName);
                }
                // Also used when the saved screen name no longer matches any monitor.
                if (objScreen == null)
                {
                    // the screen the login window is on
                    objScreen = Screen.FromControl(this);
                }

                Rectangle objBounds = objScreen.Bounds;
                lstLines.Add("screen mode id:i:2");
                lstLines.Add("desktopwidth:i:" + objBounds.Width);
                lstLines.Add("desktopheight:i:" + objBounds.Height);
                // Places the session on the chosen monitor. A second monitor at Left 1920 with
                // size 1920 by 1080 gives "0,1,1920,0,3840,1080".
                lstLines.Add("winposstr:s:0,1," + objBounds.Left + "," + objBounds.Top + "," + objBounds.Right + "," + objBounds.Bottom);
            }
            else if (objPref.ScreenSizeDef == clsPreferences.ScreenSizeType.Span)
            {
                lstLines.Add("screen mode id:i:2");
                lstLines.Add("span monitors:i:1");
            }
            else if (objPref.ScreenSizeDef == clsPreferences.ScreenSizeType.CustomSize)
            {
                lstLines.Add("screen mode id:i:1");
                lstLines.Add("desktopwidth:i:" + objPref.CustomScreenSizeHorizontal);
                lstLines.Add("desktopheight:i:" + objPref.CustomScreenSizeVertical);
            }

            // "*" redirects every local drive; an empty value redirects none.
            lstLines.Add("drivestoredirect:s:" + (objPref.LocalDriveMapping ? "*" : String.Empty));
            lstLines.Add("redirectprinters:i:" + (objPref.PrinterMapping ? 1 : 0));
            lstLines.Add("redirectclipboard:i:" + (objPref.ClipboardMapping ? 1 : 0));
            lstLines.Add("alternate shell:s:" + clsGlobalConstants.STR_STARTUP_SCRIPT_PATH);
            lstLines.Add("shell working directory:s:" + clsGlobalConstants.STR_STARTUP_SCRIPT_FOLDER);

            // The same file is overwritten on every connect and left in place for mstsc to read.
            String strRdpFilePath = clsGlobalConstants.STR_PREF_FOLDER_PATH + "RDPClient.rdp";
            Directory.CreateDirectory(clsGlobalConstants.STR_PREF_FOLDER_PATH);
            File.WriteAllLines(strRdpFilePath, lstLines);

            // The path is quoted because the application data folder can contain spaces.
            Process.Start("mstsc.exe", "\"" + strRdpFilePath + "\"");
        }

        private void button_Options_Click(object sender, EventArgs e)
        {
            using (frmOptions objOptions = new frmOptions())
            {
                objOptions.setPreference(objPref);
                // The file is written only on OK. objPref is not reassigned to getPreference's
                // result here.
                if (objOptions.ShowDialog(this) == DialogResult.OK)
                {
                    clsPreferences.WritePreferenceToFile(clsGlobalConstants.STR_PREF_FILE_FULL_PATH, objOptions.getPreference());
                }
            }
        }
    }
}
