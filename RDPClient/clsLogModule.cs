using System;
using System.Text;
using System.IO;

namespace RDPClient
{
    public class clsLogModule
    {
        public static void AppendLogMessage(String strMsg)
        {
            try
            {
                // create the folder 
                if (!Directory.Exists(clsGlobalConstants.STR_LOG_FOLDER_PATH))
                    Directory.CreateDirectory(clsGlobalConstants.STR_LOG_FOLDER_PATH);

                StreamWriter oOutputFile = null;

                try
                {
                    oOutputFile = new StreamWriter(clsGlobalConstants.STR_LOG_FILE_FULL_PATH, true, Encoding.Default);

                    // writing the message to the log file
                    String strLogMessage = DateTime.Now.ToString(@"yyyy:MM:dd HH:mm:ss tt") + " " +           // day and time
                                    Environment.MachineName + @":" + Environment.UserName + "\n" +       // hostname:username
                                    strMsg;

                    oOutputFile.WriteLine(strLogMessage);
                    oOutputFile.Close();
                }
                catch (Exception)
                {
                    if (oOutputFile != null)
                    {
                        oOutputFile.Close();
                        oOutputFile.Dispose();
                        oOutputFile = null;
                    }
                }
            }
            catch (Exception)
            {
                // do nothing
            }
        }
    }
}
