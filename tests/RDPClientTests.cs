using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace RDPClient.Tests
{
    // The tests run against the stand-in hosting service and stand-in mstsc.exe that run.sh starts
    // and puts on PATH; the account is the one in stubs/HostingService/accounts.csv.
    static class Helpers
    {
        public const String STR_EMAIL = "demo@example.com";
        public const String STR_PASSWORD = "demo-password";

        /// <summary>
        /// Reading the const fields does not run this. Only a method call does, which sets the end
        /// point before the first doLogin or doShowLogin.
        /// </summary>
        static Helpers()
        {
            clsGlobalConstants.STR_WEB_SERVICE_END_POINT = Environment.GetEnvironmentVariable("RDPCLIENT_WEB_SERVICE_END_POINT");
        }

        public static T doFind<T>(Form objForm, String strName) where T : Control
        {
            // Find searches nested containers too. Indexing [0] throws when no control has that
            // name, and the cast throws when it has another type.
            return (T)objForm.Controls.Find(strName, true)[0];
        }

        public static frmLogin doShowLogin()
        {
            frmLogin objLogin = new frmLogin();
            objLogin.Show();
            return objLogin;
        }

        // Writes the preferences, logs in through the login window and returns the .rdp file's lines.
        public static String[] doLogin(clsPreferences objPref, Boolean bolSave)
        {
            String strRdpFile = clsGlobalConstants.STR_PREF_FOLDER_PATH + "RDPClient.rdp";
            // This stops a .rdp file left by an earlier test from passing the checks. File.Delete
            // does nothing when the file is absent.
            File.Delete(strRdpFile);
            clsPreferences.WritePreferenceToFile(clsGlobalConstants.STR_PREF_FILE_FULL_PATH, objPref);
            using (frmLogin objLogin = doShowLogin())
            {
                doFind<TextBox>(objLogin, "textBox_Login_Email").Text = STR_EMAIL;
                doFind<TextBox>(objLogin, "textBox_Login_Password").Text = STR_PASSWORD;
                doFind<CheckBox>(objLogin, "checkBox_Login_SaveMyCredential").Checked = bolSave;
                doFind<Button>(objLogin, "button_Login").PerformClick();
            }
            // The file is read right after the click, so the login must have written it by the
            // time PerformClick returns.
            return File.ReadAllLines(strRdpFile);
        }

        // Presses the Options button of the login window and hands the modal frmOptions to doAnswer once it shows.
        public static void doUseOptions(frmLogin objLogin, Action<frmOptions> doAnswer)
        {
            Timer objTimer = new Timer { Interval = 100 };
            objTimer.Tick += (sender, e) =>
            {
                // Only a shown options form counts, so the callback never gets one that is not yet
                // or no longer visible.
                frmOptions objOptions = Application.OpenForms.OfType<frmOptions>().FirstOrDefault(objForm => objForm.Visible);
                if (objOptions != null)
                {
                    objTimer.Stop();
                    doAnswer(objOptions);
                }
            };
            objTimer.Start();
            doFind<Button>(objLogin, "button_Options").PerformClick();
            // Dispose runs only after the dialog has closed and PerformClick has returned.
            objTimer.Dispose();
        }
    }

    public class LoginTests
    {
        [Fact]
        public void GoodAccountConnectsWithItsDetails_WrongPasswordIsRefused()
        {
            String[] lstLines = Helpers.doLogin(new clsPreferences { ScreenSizeDef = clsPreferences.ScreenSizeType.CustomSize, CustomScreenSizeHorizontal = 1280, CustomScreenSizeVertical = 720, PrinterMapping = false }, false);

            Assert.Equal(new[] { "full address:s:127.0.0.1", "username:s:demo.rdp" }, lstLines.Take(2));
            Assert.StartsWith("password 51:b:", lstLines[2]);
            // The prefix "password 51:b:" is 14 characters and hex pairs follow it, so a line of
            // length 14 + 2n gives n bytes. For example, "password 51:b:0A1B" gives 0x0A and 0x1B.
            byte[] arrProtected = Enumerable.Range(0, (lstLines[2].Length - 14) / 2).Select(i => Convert.ToByte(lstLines[2].Substring(14 + 2 * i, 2), 16)).ToArray();
            // CurrentUser scope means only the same Windows user who wrote the file can unprotect
            // it. The plain text is UTF-16, hence Encoding.Unicode.
            Assert.Equal("rdp-secret", Encoding.Unicode.GetString(ProtectedData.Unprotect(arrProtected, null, DataProtectionScope.CurrentUser)));
            Assert.Equal(new[] { "screen mode id:i:1", "desktopwidth:i:1280", "desktopheight:i:720",
                "drivestoredirect:s:*", "redirectprinters:i:0", "redirectclipboard:i:1",
                @"alternate shell:s:C:\Netlogon\Logon_Script_Startup.exe", @"shell working directory:s:C:\Netlogon\" }, lstLines.Skip(3));

            using (frmLogin objLogin = new frmLogin())
            {
                Assert.False(objLogin.doGetRdpDetails(Helpers.STR_EMAIL, "wrong-password").IsValid);

                // the account and its details are not sent over plain HTTP
                String strEndPoint = clsGlobalConstants.STR_WEB_SERVICE_END_POINT;
                clsGlobalConstants.STR_WEB_SERVICE_END_POINT = strEndPoint.Replace("https:", "http:");
                Assert.Throws<ArgumentException>(() => objLogin.doGetRdpDetails(Helpers.STR_EMAIL, Helpers.STR_PASSWORD));
                // The end point is static and shared, so it is put back for later tests.
                clsGlobalConstants.STR_WEB_SERVICE_END_POINT = strEndPoint;
            }
        }

        [Fact]
        public void SavedCredentialIsStoredEncryptedFilledBackAndClearedWhenUnchecked()
        {
            Helpers.doLogin(new clsPreferences(), true);
            using (RegistryKey objKey = Registry.CurrentUser.OpenSubKey(clsGlobalConstants.STR_REG_LOC_LOGIN_CREDENTIAL))
            {
                Assert.Equal(clsAES.GetEncryptedString(Helpers.STR_PASSWORD), objKey.GetValue(clsGlobalConstants.STR_REG_KEY_LOGIN_PASSWORD));
            }
            using (frmLogin objLogin = Helpers.doShowLogin())
            {
                Assert.Equal(Helpers.STR_EMAIL, Helpers.doFind<TextBox>(objLogin, "textBox_Login_Email").Text);
                Assert.Equal(Helpers.STR_PASSWORD, Helpers.doFind<TextBox>(objLogin, "textBox_Login_Password").Text);
                Assert.True(Helpers.doFind<CheckBox>(objLogin, "checkBox_Login_SaveMyCredential").Checked);
            }

            // Logging in again with the box unchecked must remove what the first login stored.
            Helpers.doLogin(new clsPreferences(), false);
            using (frmLogin objLogin = Helpers.doShowLogin())
            {
                Assert.Equal(String.Empty, Helpers.doFind<TextBox>(objLogin, "textBox_Login_Email").Text);
                Assert.Equal(String.Empty, Helpers.doFind<TextBox>(objLogin, "textBox_Login_Password").Text);
                Assert.False(Helpers.doFind<CheckBox>(objLogin, "checkBox_Login_SaveMyCredential").Checked);
            }
        }
    }

    public class OptionsTests
    {
        [Fact]
        public void OkWritesWhatIsSetToThePreferenceFile_CancelLeavesIt()
        {
            // Starting without a file makes every option untouched below keep its default, such as
            // printers on.
            File.Delete(clsGlobalConstants.STR_PREF_FILE_FULL_PATH);
            using (frmLogin objLogin = Helpers.doShowLogin())
            {
                Helpers.doUseOptions(objLogin, objOptions =>
                {
                    Helpers.doFind<RadioButton>(objOptions, "radioButton_Screen_CustomSize").Checked = true;
                    Helpers.doFind<NumericUpDown>(objOptions, "numericUpDown_Screen_Custom_Horizontal").Value = 1600;
                    Helpers.doFind<NumericUpDown>(objOptions, "numericUpDown_Screen_Custom_Vertical").Value = 900;
                    Helpers.doFind<CheckBox>(objOptions, "checkBox_Redirection_LocalDrives").Checked = false;
                    Helpers.doFind<CheckBox>(objOptions, "checkBox_Redirection_Clipboard").Checked = false;
                    Helpers.doFind<Button>(objOptions, "button_OK").PerformClick();
                });
            }
            clsPreferences objPref = clsPreferences.ReadPreferenceFromFile(clsGlobalConstants.STR_PREF_FILE_FULL_PATH);
            Assert.Equal(clsPreferences.ScreenSizeType.CustomSize, objPref.ScreenSizeDef);
            Assert.Equal(1600, objPref.CustomScreenSizeHorizontal);
            Assert.Equal(900, objPref.CustomScreenSizeVertical);
            Assert.False(objPref.LocalDriveMapping);
            Assert.True(objPref.PrinterMapping);
            Assert.False(objPref.ClipboardMapping);

            // The exact text is kept so that Cancel can be shown to leave the file byte for byte
            // as it was.
            String strSaved = File.ReadAllText(clsGlobalConstants.STR_PREF_FILE_FULL_PATH);
            using (frmLogin objLogin = Helpers.doShowLogin())
            {
                Helpers.doUseOptions(objLogin, objOptions =>
                {
                    Helpers.doFind<RadioButton>(objOptions, "radioButton_Screen_Span").Checked = true;
                    Helpers.doFind<Button>(objOptions, "button_Cancel").PerformClick();
                });
            }
            Assert.Equal(strSaved, File.ReadAllText(clsGlobalConstants.STR_PREF_FILE_FULL_PATH));
        }

        [Fact]
        public void PreferenceFileMissingGivesDefaults_BadValuesFallBack()
        {
            String strFile = Path.GetTempFileName();
            // GetTempFileName creates the file, and deleting it leaves a path that does not exist.
            File.Delete(strFile);
            clsPreferences objPref = clsPreferences.ReadPreferenceFromFile(strFile);
            Assert.Equal(clsPreferences.ScreenSizeType.FullScreen, objPref.ScreenSizeDef);
            Assert.Equal(1024, objPref.CustomScreenSizeHorizontal);

            // Values that do not parse take different fallbacks. "span" matches Span regardless of
            // case, "maybe" and "no" leave true, "False" parses, and "wide" gives 0 rather than
            // the default 1024.
            File.WriteAllText(strFile, "ScreenSize=span\nDisplayInCurrentScreen=maybe\nCustomScreenSizeHorizontal=wide\nCustomScreenSizeVertical=600\nMappingPrinter=no\nMappingClipboard=False\n");
            objPref = clsPreferences.ReadPreferenceFromFile(strFile);
            Assert.Equal(clsPreferences.ScreenSizeType.Span, objPref.ScreenSizeDef);
            Assert.True(objPref.DisplayInCurrentScreen);
            Assert.Equal(0, objPref.CustomScreenSizeHorizontal);
            Assert.Equal(600, objPref.CustomScreenSizeVertical);
            Assert.True(objPref.PrinterMapping);
            Assert.False(objPref.ClipboardMapping);
            File.Delete(strFile);
        }

        [Fact]
        public void SavedScreenNameIsSelected_UnknownNameFallsBackToCurrentScreen()
        {
            foreach (String strName in new[] { clsPreferences.GetScreenName(Screen.AllScreens[0]), "DISPLAY9 (1x1)" })
            {
                using (frmOptions objOptions = new frmOptions())
                {
                    objOptions.setPreference(new clsPreferences { DisplayInCurrentScreen = false, DisplayScreenName = strName });
                    objOptions.Show();
                    // Index 0 is the current-screen entry and index 1 is AllScreens[0]. An unknown
                    // name falls back to index 0.
                    Assert.Equal(strName == "DISPLAY9 (1x1)" ? 0 : 1, Helpers.doFind<ComboBox>(objOptions, "comboBox_Screen_FullScreenSelection").SelectedIndex);
                }
            }
        }
    }

    public class ConnectTests
    {
        [Fact]
        public void ScreenLinesFollowTheModeAndTheScreenChoice()
        {
            Rectangle objBounds = Screen.AllScreens[0].Bounds;
            // For example, bounds of 0,0 to 1920,1080 give "winposstr:s:0,1,0,0,1920,1080".
            String[] lstFullScreen = { "screen mode id:i:2", "desktopwidth:i:" + objBounds.Width, "desktopheight:i:" + objBounds.Height,
                "winposstr:s:0,1," + objBounds.Left + "," + objBounds.Top + "," + objBounds.Right + "," + objBounds.Bottom };
            // All three preferences must yield AllScreens[0], so the current screen here has to be
            // that screen.
            foreach (clsPreferences objPref in new[] {
                new clsPreferences(),
                new clsPreferences { DisplayInCurrentScreen = false, DisplayScreenName = clsPreferences.GetScreenName(Screen.AllScreens[0]) },
                new clsPreferences { DisplayInCurrentScreen = false, DisplayScreenName = "DISPLAY9 (1x1)" } })
            {
                // Skip(3) passes over the address, username and password lines.
                Assert.Equal(lstFullScreen, Helpers.doLogin(objPref, false).Skip(3).Take(4));
            }

            String[] lstLines = Helpers.doLogin(new clsPreferences { ScreenSizeDef = clsPreferences.ScreenSizeType.Span, LocalDriveMapping = false, ClipboardMapping = false }, false);
            // With drives off, drivestoredirect is empty instead of "*".
            Assert.Equal(new[] { "screen mode id:i:2", "span monitors:i:1", "drivestoredirect:s:", "redirectprinters:i:1", "redirectclipboard:i:0" }, lstLines.Skip(3).Take(5));
        }
    }
}
