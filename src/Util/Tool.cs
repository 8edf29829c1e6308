/*
 * Static helpers: the 1900-01-01 "no date" default, and creating a directory only when it is
 * missing.
 */
using System;
using System.IO;

namespace Util {
    public class Tool {

        public static DateTime getDefaultDateTime() => new DateTime(1900, 1, 1);

        public static void createDirectory(string path) {
            if (!Directory.Exists(path))
                Directory.CreateDirectory(path);
        }
    }
}
