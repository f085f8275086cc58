using System;
using System.Linq;
using System.IO;

namespace RDPClient
{
    /// <summary>
    /// Shared paths, registry names and file names. They are static fields, so each value is
    /// computed once when the class is first used.
    /// </summary>
    internal class clsGlobalConstants
    {
        public enum ProgramMode { ClientVersion = 0, BrareNor = 1 };
        public static string STR_SIGNATURE = @"{3D7A38B7-E8EB-49AB-8A3D-697424AE5E50}";
        public static ProgramMode ENM_PROGRAM_MODE = ProgramMode.ClientVersion;
        // live version
        public static String STR_WEB_SERVICE_END_POINT = "https://sw.hostingvendor.example/AppHostingServiceLib02/AppHostingService.svc";

        /// <summary>
        /// Relative to HKEY_CURRENT_USER. It holds the three values named below.
        /// </summary>
        public static String STR_REG_LOC_LOGIN_CREDENTIAL = "Software\\HostingVendor\\RDPClient";

        public static String STR_REG_KEY_SAVE_MY_CREDENTIAL = "SaveMyCredential";
        public static String STR_REG_KEY_LOGIN_EMAIL = "LoginEmail";
        public static String STR_REG_KEY_LOGIN_PASSWORD = "LoginPassword";


        private static String STR_COMPANY_NAME = "HostingVendor";
        private static String STR_SOFTWARE_NAME = "Hosting";

        public static String STR_PREF_FILE_NAME = @"preference.dat";
        /// <summary>
        /// Lies under the roaming application data folder and ends with a separator, so file names
        /// are appended directly, as in STR_PREF_FILE_FULL_PATH.
        /// </summary>
        public static String STR_PREF_FOLDER_PATH = String.Concat(
            Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
            Path.DirectorySeparatorChar,
            STR_COMPANY_NAME,
            Path.DirectorySeparatorChar,
            STR_SOFTWARE_NAME,
            Path.DirectorySeparatorChar);

        public static String STR_PREF_FILE_FULL_PATH = STR_PREF_FOLDER_PATH + STR_PREF_FILE_NAME;

        /// <summary>
        /// These are paths on the remote host. They are written into the .rdp file as the alternate
        /// shell and its working directory.
        /// </summary>
        public static String STR_STARTUP_SCRIPT_PATH = @"C:\Netlogon\Logon_Script_Startup.exe";
        public static String STR_STARTUP_SCRIPT_FOLDER = @"C:\Netlogon\";

        // --------------------------------
        // logging related constants
        // -------------------------------- 
        // log file name: log_2010.03.16.txt
        // note: we do not want to use date and time because the format will display in vary ways depending
        //       on the Local setting
        private static String STR_LOG_FOLDER_NAME = @"log";
        /// <summary>
        /// The dots are literal in this format, so the separators do not follow the culture. The
        /// name is fixed at first use, so a process that runs past midnight keeps writing to the
        /// earlier day's file.
        /// </summary>
        public static String STR_LOG_FILE_NAME = @"log_" + DateTime.Today.ToString("yyyy.MM.dd") + @".txt";

        public static String STR_LOG_FOLDER_PATH = String.Concat(
            Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
            Path.DirectorySeparatorChar,
            STR_COMPANY_NAME,
            Path.DirectorySeparatorChar,
            STR_SOFTWARE_NAME,
            Path.DirectorySeparatorChar,
            STR_LOG_FOLDER_NAME,
            Path.DirectorySeparatorChar);

        public static String STR_LOG_FILE_FULL_PATH = STR_LOG_FOLDER_PATH + STR_LOG_FILE_NAME; 

    }
}
