using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Windows.Forms;

namespace RDPClient
{
    /// <summary>
    /// Display and redirection settings, stored as one "Keyword=value" line per setting in the
    /// preference file.
    /// </summary>
    public class clsPreferences
    {
        // data variable ---------------- 
        public enum ScreenSizeType { FullScreen = 0, CustomSize = 1, Span = 2 };
        ScreenSizeType enmScreenSize;
        Boolean bolDisplayInCurrentScreen;
        String strDisplayScreenName;

        int intCustomScreenSizeX;
        int intCustomScreenSizeY;

        Boolean bolLocalDriveMapping;
        Boolean bolPrinterMapping;
        Boolean bolClipboardMapping;

        // STATIC CONSTANTS ------------- 
        const String STR_KEYWORD_SCREENSIZE = @"ScreenSize=";
        const String STR_KEYWORD_DISPLAY_IN_CURRENT_SCREEN = @"DisplayInCurrentScreen=";
        const String STR_KEYWORD_DISPLAY_SCREENNAME = @"DisplayScreenName=";
        const String STR_KEYWORD_CUSTOM_SCREENSIZE_X = @"CustomScreenSizeHorizontal=";
        const String STR_KEYWORD_CUSTOM_SCREENSIZE_Y = @"CustomScreenSizeVertical=";
        const String STR_KEYWORD_MAPPING_LOCAL_DRIVE = @"MappingLocalDrive=";
        const String STR_KEYWORD_MAPPING_PRINTER = @"MappingPrinter=";
        const String STR_KEYWORD_MAPPING_CLIPBOARD = @"MappingClipboard=";
        
        /// <summary>
        /// These defaults stay in place for any setting missing from the file, and are returned
        /// whole when the file cannot be read.
        /// </summary>
        public clsPreferences()
        {
            enmScreenSize = ScreenSizeType.FullScreen;
            bolDisplayInCurrentScreen = true;
            strDisplayScreenName = String.Empty;

            intCustomScreenSizeX = 1024;
            intCustomScreenSizeY = 768;

            bolLocalDriveMapping = true;
            bolPrinterMapping = true;
            bolClipboardMapping = true;
        }

        public ScreenSizeType ScreenSizeDef
        {
            get { return enmScreenSize; }
            set { enmScreenSize = value; }
        }

        public Boolean DisplayInCurrentScreen
        {
            get { return bolDisplayInCurrentScreen; }
            set { bolDisplayInCurrentScreen = value; }
        }

        public String DisplayScreenName
        {
            get { return strDisplayScreenName; }
            set { strDisplayScreenName = value; }
        }

        public int CustomScreenSizeHorizontal
        {
            get { return intCustomScreenSizeX; }
            set { intCustomScreenSizeX = value; }
        }

        public int CustomScreenSizeVertical
        {
            get { return intCustomScreenSizeY; }
            set { intCustomScreenSizeY = value; }
        }

        public Boolean LocalDriveMapping
        {
            get { return bolLocalDriveMapping; }
            set { bolLocalDriveMapping = value; }
        }

        public Boolean PrinterMapping
        {
            get { return bolPrinterMapping; }
            set { bolPrinterMapping = value; }
        }

        public Boolean ClipboardMapping
        {
            get { return bolClipboardMapping; }
            set { bolClipboardMapping = value; }
        }


        // -------------------------- 
        // Static method to read the file path and return a new clsPreferences object
        // -------------------------- 
        public static clsPreferences ReadPreferenceFromFile(String strFilePath)
        {
            try
            {
                // A missing file is not an error; the defaults are returned.
                if (File.Exists(strFilePath))
                {
                    StreamReader oInputFile = new StreamReader(strFilePath);
                    String strAllLine = oInputFile.ReadToEnd();
                    oInputFile.Close();

                    // read the content and save to the preference object
                    clsPreferences pref = new clsPreferences();
                    // Lines are split on '\n', the same terminator WritePreferenceToFile writes.
                    String[] lstAllLines = strAllLine.Split('\n');
                    foreach (String strData in lstAllLines)
                    {
                        // Keywords match case-sensitively at the start of a line. Unknown lines
                        // are ignored, and a later duplicate line overrides an earlier one.
                        if (strData.StartsWith(STR_KEYWORD_SCREENSIZE))
                        {
                            //"ScreenSize=", and update the interal value
                            String strValue = strData.Substring(STR_KEYWORD_SCREENSIZE.Length);
                            // The value matches enum names ignoring case. An unrecognised value
                            // leaves the default FullScreen.
                            if (String.Compare(strValue, ScreenSizeType.FullScreen.ToString(), true) == 0)
                            {
                                pref.ScreenSizeDef = ScreenSizeType.FullScreen;
                            }
                            else if (String.Compare(strValue, ScreenSizeType.Span.ToString(), true) == 0)
                            {
                                pref.ScreenSizeDef = ScreenSizeType.Span;
                            }
                            else if (String.Compare(strValue, ScreenSizeType.CustomSize.ToString(), true) == 0)
                            {
                                pref.ScreenSizeDef = ScreenSizeType.CustomSize;
                            }
                        }
                        else if (strData.StartsWith(STR_KEYWORD_DISPLAY_IN_CURRENT_SCREEN))
                        {
                            // remove the "DisplayInCurrentScreen=", and update the interal value
                            String strValue = strData.Substring(STR_KEYWORD_DISPLAY_IN_CURRENT_SCREEN.Length);
                            try
                            {
                                // Only "True" or "False" in any case parse here. Anything else,
                                // including an empty value, falls back to true.
                                pref.bolDisplayInCurrentScreen = Convert.ToBoolean(strValue);
                            }
                            catch (Exception)
                            {
                                // when fails to convert to Boolean, lets default it to true
                                pref.bolDisplayInCurrentScreen = true;
                            }
                        }
                        else if (strData.StartsWith(STR_KEYWORD_DISPLAY_SCREENNAME))
                        {
                            // remove the "DisplayScreenName=", and update the interal value
                            String strValue = strData.Substring(STR_KEYWORD_DISPLAY_SCREENNAME.Length);
                            // Kept as read, then compared with GetScreenName output to pick a
                            // monitor.
                            pref.strDisplayScreenName = strValue;
                        }
                        else if (strData.StartsWith(STR_KEYWORD_CUSTOM_SCREENSIZE_X))
                        {
                            // remove the "CustomScreenSizeHorizontal=", and update the interal value
                            String strValue = strData.Substring(STR_KEYWORD_CUSTOM_SCREENSIZE_X.Length);
                            try
                            {
                                // A non-numeric or empty value gives 0, not the 1024 default. No
                                // range check is applied.
                                pref.intCustomScreenSizeX = Convert.ToInt32(strValue);
                            }
                            catch (Exception)
                            {
                                // when fails set the value to 0, failing to convert to int
                                pref.intCustomScreenSizeX = 0;
                            }
                        }
                        else if (strData.StartsWith(STR_KEYWORD_CUSTOM_SCREENSIZE_Y))
                        {
                            // remove the "CustomScreenSizeVertical=", and update the interal value
                            String strValue = strData.Substring(STR_KEYWORD_CUSTOM_SCREENSIZE_Y.Length);
                            try
                            {
                                // A non-numeric or empty value gives 0, not the 768 default.
                                pref.intCustomScreenSizeY = Convert.ToInt32(strValue);
                            }
                            catch (Exception)
                            {
                                // when fails set the value to 0, failing to convert to int
                                pref.intCustomScreenSizeY = 0;
                            }
                        }
                        else if (strData.StartsWith(STR_KEYWORD_MAPPING_LOCAL_DRIVE))
                        {
                            // remove the "MappingLocalDrive=", and update the interal value
                            String strValue = strData.Substring(STR_KEYWORD_MAPPING_LOCAL_DRIVE.Length);
                            try
                            {
                                pref.bolLocalDriveMapping = Convert.ToBoolean(strValue);
                            }
                            catch (Exception)
                            {
                                // when fails, lets default it to true 
                                pref.bolLocalDriveMapping = true;
                            }
                        }
                        else if (strData.StartsWith(STR_KEYWORD_MAPPING_PRINTER))
                        {
                            // remove the "MappingPrinter=", and update the interal value
                            String strValue = strData.Substring(STR_KEYWORD_MAPPING_PRINTER.Length);
                            try
                            {
                                pref.bolPrinterMapping = Convert.ToBoolean(strValue);
                            }
                            catch (Exception)
                            {
                                // when fails, lets default it to true 
                                pref.bolPrinterMapping = true;
                            }
                        }
                        else if (strData.StartsWith(STR_KEYWORD_MAPPING_CLIPBOARD))
                        {
                            // remove the "MappingClipboard=", and update the interal value
                            String strValue = strData.Substring(STR_KEYWORD_MAPPING_CLIPBOARD.Length);
                            try
                            {
                                pref.bolClipboardMapping = Convert.ToBoolean(strValue);
                            }
                            catch (Exception)
                            {
                                // when fails, lets default it to true 
                                pref.bolClipboardMapping = true;
                            }
                        }
                    }

                    // Any exception while reading, such as a file access error, is swallowed and
                    // also ends in defaults below.
                    return pref;
                }
            }
            catch (Exception)
            {
                // do nothing
            }

            // in any case, cannot read the value, lets create a default preference
            return new clsPreferences();
        }

        // -------------------------- 
        // Static method to write to the file path 
        // -------------------------- 
        public static void WritePreferenceToFile(String strFilePath, clsPreferences objPref)
        {
            // Creates the folder named by the constant, not the folder of strFilePath, so
            // strFilePath must lie in that folder. All failures are swallowed, so the caller
            // cannot tell whether the file was written.
            try
            {
                // create the folder 
                if (!Directory.Exists(clsGlobalConstants.STR_PREF_FOLDER_PATH))
                    Directory.CreateDirectory(clsGlobalConstants.STR_PREF_FOLDER_PATH);


                // generate the output content strings
                StringBuilder str = new StringBuilder();
                // The enum is written by member name, which the reader matches back. Renaming a
                // member stops existing files from restoring it.
                str.Append(STR_KEYWORD_SCREENSIZE + objPref.ScreenSizeDef.ToString() + "\n");
                str.Append(STR_KEYWORD_DISPLAY_IN_CURRENT_SCREEN + objPref.DisplayInCurrentScreen.ToString() + "\n");
                // A null DisplayScreenName throws here, and the catch then drops the whole write.
                // A name containing '\n' would be read back as two lines.
                str.Append(STR_KEYWORD_DISPLAY_SCREENNAME + objPref.DisplayScreenName.ToString() + "\n");

                str.Append(STR_KEYWORD_CUSTOM_SCREENSIZE_X + objPref.CustomScreenSizeHorizontal.ToString() + "\n");
                str.Append(STR_KEYWORD_CUSTOM_SCREENSIZE_Y + objPref.CustomScreenSizeVertical.ToString() + "\n");

                str.Append(STR_KEYWORD_MAPPING_LOCAL_DRIVE + objPref.LocalDriveMapping.ToString() + "\n");
                str.Append(STR_KEYWORD_MAPPING_PRINTER + objPref.PrinterMapping.ToString() + "\n");
                str.Append(STR_KEYWORD_MAPPING_CLIPBOARD + objPref.ClipboardMapping.ToString() + "\n");

                // writing the updated content to perference file
                StreamWriter oOutputFile = new StreamWriter(strFilePath, false);
                oOutputFile.Write(str);
                oOutputFile.Close();
            }
            catch (Exception)
            {
                // do nothing
            }

        }


        // -------------------------- 
        // static methods help to construct the name of the screen for displaying
        // -------------------------- 
        public static String GetScreenName(Screen objCurrScreen)
        {
            // Keeps the text after the last backslash: "\\.\DISPLAY1" gives "DISPLAY1".
            String strClientName = objCurrScreen.DeviceName.Split('\\')[objCurrScreen.DeviceName.Split('\\').Length - 1];
            // For a primary screen of 1920 by 1080 the name is "DISPLAY1 (1920x1080) Primary".
            strClientName = strClientName + @" (" + objCurrScreen.Bounds.Width.ToString() + @"x" + objCurrScreen.Bounds.Height.ToString() + ")";

            if (objCurrScreen.Primary)
            {
                strClientName += @" Primary";
            }

            return strClientName;
        }

        /// <summary>
        /// Matches the full generated name ignoring case. A changed resolution or primary flag
        /// makes a saved name stop matching, and null is returned.
        /// </summary>
        public static Screen FindScreenObject(Screen[] lstScreens, String strScreenName)
        {
            foreach (Screen objCurrScreen in lstScreens)
            {
                if (String.Compare(strScreenName, clsPreferences.GetScreenName(objCurrScreen), true) == 0)
                {
                    return objCurrScreen;
                }
            }

            return null;
        }
    }
}
