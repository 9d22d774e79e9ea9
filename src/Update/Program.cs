/*
 * Reads a list of download addresses, one per line, from Update.xml in the server folder held by
 * RoadURL. Saves each file into the current working directory under its own file name, and opens
 * the Update window after each download.
 */
using System;
using System.Windows.Forms;
using System.Net;
using System.IO;
using System.Security.Cryptography;
using patch;



namespace Update
{
    static class Program
    {
        public static RoadURL RoadURL = new RoadURL();
        

        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            WebClient Client = new WebClient();
            string ServerURL = RoadURL.GetServerURL();

            string path = RoadURL.Getpath();

            try
            {

                var directory = Directory.GetCurrentDirectory();
                
                // The list is read as plain text in EUC-KR encoding, and every line, blank or not,
                // is passed to DownloadFile.
                var lines = System.IO.File.ReadAllLines(ServerURL + @"\Update.xml", System.Text.Encoding.GetEncoding("EUC-KR"));
                string targetPath;
                foreach (var line in lines)
                {
                                       
                    targetPath = string.Format(@"{0}\{1}", directory, Path.GetFileName(line));
                
                    Client.DownloadFile(line,targetPath);
                  
                    // Application.Run blocks until the Update window closes, so the next file
                    // downloads only after that. Any exception ends the whole loop and is shown in
                    // a message box.
                    Application.Run(new Update());


                }
           }
            catch (Exception e)
		  {
                MessageBox.Show(e.Message, "Update");
		  }
        }
    }
}
