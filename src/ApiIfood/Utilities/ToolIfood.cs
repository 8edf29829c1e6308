/*
 * Appends request diagnostics to a daily text file under a log folder beside the application.
 * Writing happens only when Login.get.VerboseMode is set. Any I/O exception is swallowed, so
 * logging never interrupts a request. The two overloads differ only in whether a request body line
 * is written.
 */
using Entity;
using System;
using System.IO;
using Util;
using Util.Extensions;

namespace ApiIfood.Utilities {
    public class ToolIfood {

        public static void saveLogRequest(string url, string request, string response) {
            if (!Login.get.VerboseMode)
                return;

            try {
                string directory = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log", "iFood");
                Tool.createDirectory(directory);

                // FileMode.Append creates the file if it is missing. The name follows the yyyyMMdd
                // pattern, so each calendar day gets one file.
                using (var fs = File.Open(Path.Combine(directory, DateTime.Now.Date.ToString("yyyyMMdd") + ".txt"), FileMode.Append))
                    using (var sw = new StreamWriter(fs)) {
                        sw.WriteLine("DATA: " + DateTime.Now + Environment.NewLine + "URL: " + url + Environment.NewLine + "REQUEST: " + request + Environment.NewLine + "RESPONSE: " + response + Environment.NewLine);
                    }
            } catch {
            }
        }

        /// <summary>
        /// Writes the same entry without the REQUEST line; API.makeRequest and requestGetList call
        /// this overload.
        /// </summary>
        public static void saveLogRequest(string url,string response) {
            if (!Login.get.VerboseMode)
                return;

            try {
                string directory = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log", "iFood");
                Tool.createDirectory(directory);

                using (var fs = File.Open(Path.Combine(directory, DateTime.Now.Date.ToString("yyyyMMdd") + ".txt"), FileMode.Append))
                    using (var sw = new StreamWriter(fs)) {
                        sw.WriteLine("DATA: " + DateTime.Now + Environment.NewLine + "URL: " + url + Environment.NewLine +  "RESPONSE: " + response + Environment.NewLine);
                    }
            } catch {
            }
        }


    }
}
