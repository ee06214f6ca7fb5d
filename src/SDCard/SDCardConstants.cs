/*
 * Builds SD card folder paths from a drive letter under a fixed two-level root folder, and names
 * the files exported to and imported from the card. Every path ends with the separator, so a file
 * name can be appended directly. For example getExportPath("E", "U01") on Windows gives
 * getRootPath("E") followed by "U01\PROGRAM\".
 */
using System.Collections.Generic;
using System.IO;

namespace EcrDataCtrl.SDCard {
    static class SDCardConstants {
        const string ROOT_FOLDER_1 = "SHARP";
        const string ROOT_FOLDER_2 = "ECRER2X7";
        const string FOLDER_SSR = "SSR";
        const string FOLDER_UPDATE = "UPDATE";
        const string FOLDER_ALL = "ALL";
        const string FOLDER_PROGRAM = "PROGRAM";
        const string FOLDER_SALES = "SALES";
        const string FOLDER_EJ = "EJ";
        const string FOLDER_ONLINE = "LOGDATA";
        const string FOLDER_ONLINE_EJ = "EJ";
        internal const int MAX_USER_FOLDER = 200;
        internal const int MAX_FOLDER_NAME_LENGTH = 8;
        /// <summary>
        /// Taken from the platform, so it is '\' on Windows.
        /// </summary>
        static char SEP = Path.DirectorySeparatorChar;
        internal const string EXPORT_FILE_DEPTDT = "DEPTDT";
        internal const string EXPORT_FILE_PLUDT = "PLUDT";
        internal const string EXPORT_FILE_CLERKDT = "CLKDT";
        internal const string EXPORT_FILE_LOGODT = "LOGODT";
        internal const string EXPORT_FILE_TMLOG1TB = "TMLOG1TB";
        internal const string EXPORT_FILE_TMLOG2TB = "TMLOG2TB";
        internal const string EXPORT_FILE_TAXTB = "TAXTB";

        internal const string IMPORT_FILE_SRECORD = "SRECORD.REC";
        internal const string IMPORT_FILE_DEPTCSV = "DEPTX1.CSV";
        internal const string IMPORT_FILE_TRANSCSV = "TRANSX1.CSV";
        internal const string IMPORT_FILE_DEPT_TRANSCSV = "DEPTX1_TRANSX1.CSV";

        internal static string getRootPath(string drive) {
            return drive + ":" + SEP + ROOT_FOLDER_1 + SEP + ROOT_FOLDER_2 + SEP;
        }
        /// <summary>
        /// Returns a new list on each call, so callers may change it; of its seven entries the last
        /// is the nested LOGDATA then EJ folder, joined with SEP.
        /// </summary>
        internal static List<string> getNewCreateUserFolder() {
            List<string> folders = new List<string>() { FOLDER_SSR, FOLDER_UPDATE, FOLDER_ALL, FOLDER_PROGRAM, FOLDER_SALES, FOLDER_EJ, FOLDER_ONLINE + SEP + FOLDER_EJ };
            return folders;
        }
        internal static string getExportPath(string drive, string userFolder) {
            return getRootPath(drive) + userFolder + SEP + FOLDER_PROGRAM + SEP;
        }
        internal static string getQuickBooksPath(string drive, string userFolder) {
            return getRootPath(drive) + userFolder + SEP + FOLDER_SALES + SEP;
        }
    }
}
