/*
 * Holds the program's shared state and helpers as static members of one class: UI text constants,
 * the placeholder-filled initializer for urlStruct, the main item list, the download queues and
 * counters, and settings values read once at type load. Other code reads and writes these fields
 * directly, so they act as process-wide state with no locking shown here. The helpers format date
 * and size strings for display, write an md5sum-style checksum file for downloaded items, and play
 * a sound when enabled.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace uptodatedl
{
    class Global
    {
        /// <summary>
        /// Placeholder for every string field of a fresh urlStruct, so "not set yet" shows as this
        /// text rather than null or empty.
        /// </summary>
        public const string urlStructStringInit = "---";

        public const string notFile = "Directory";
        public const string upToDateText = "Up to date";
        public const string dlFolderText = "Download Folder: ";
        public const string startDownload = "Start";
        public const string stopDownload = "Stop";
        public const string importDataText = "Import Data";
        public const string exportDataText = "Export Data";

        /// <summary>
        /// Display labels for the list view's info column, nine entries in this order.
        /// </summary>
        public static readonly string[] listviewInfoName =
        {
            "Direct URL",
            "Url",
            "Referrer",
            "Bookmark",
            "Original File Name",
            "File Size",
            "File Date",
            "MD5",
            "Copy Folder"
        };


        public const int redirectLevel = 9;     //HttpWebRequest - maximum number of redirections to follow. default 50
        public const int maxMenuChar = 70;      // max char ListView menu string
        public const int timerInterval = 200;

        //--------------------------------------------------------------------------
        //                                 temp init
        //--------------------------------------------------------------------------
        public static void urlStructInit(out urlStruct temp)
        {
            // Because temp is an out parameter of a struct type, every field must be assigned
            // before the method returns, so a field added to urlStruct has to be assigned here too
            // or the method stops compiling; status starts at -1 while enabled and checkBookmark
            // start true.
            temp.fileDate = urlStructStringInit;
            temp.fileDirectUrl = urlStructStringInit;
            temp.fileName = urlStructStringInit;
            temp.fileUrl = urlStructStringInit;
            temp.referer = urlStructStringInit;
            temp.status = -1;
            temp.fileSize = urlStructStringInit;
            temp.enabled = true;
            temp.hash = urlStructStringInit;
            temp.bookmark = urlStructStringInit;
            temp.checkBookmark = true;
            temp.fileNameOrig = urlStructStringInit;
        }

        //--------------------------------------------------------------------------
        //                    global vars
        //--------------------------------------------------------------------------
        public static int speedRate = 5;                                            //update calls Timer_Tick
        /// <summary>
        /// urlStruct is a value type, so usList[x] hands back a copy and changing an entry means
        /// assigning a whole struct back into the list.
        /// </summary>
        public static List<urlStruct> usList = new List<urlStruct>();               //main list
        /// <summary>
        /// These settings-backed fields are read once, when the class is first used, and later
        /// changes to Properties.Settings are not seen until they are copied in again.
        /// </summary>
        public static string dlFolder = Properties.Settings.Default.dlFolder;       //download folder
        public static int parallelDlMax = Properties.Settings.Default.parallelDl;   //parallel download max
        public static int parallelDlActual = 0;                                     //parallel download actual
        public static int downloadItemsCount = 0;
        public static int totalItemsCount = 0;
        public static listviewInfoEnum listviewInfoType = (listviewInfoEnum)Properties.Settings.Default.listviewInfoType;

        public static int itemsOk = 0;
        public static int itemsCancel = 0;
        public static int itemsError = 0;
        public static int itemsIgnore = 0;
        public static int warningCount = 0;

        public static bool playSound = Properties.Settings.Default.playSound;
        public static bool addChecksumFile = Properties.Settings.Default.addChecksumFile;

        //--------------------------------------------------------------------------
        static public Queue<urlStruct> downloadItems = new Queue<urlStruct>();     //aktuális letöltés
        public static Queue<tokenStruct> downloadItemsIndex = new Queue<tokenStruct>();     //aktuális letöltés
        public static bool isRestart = false;
        public static bool isCancel = false;
        public static Dictionary<tokenStruct, byteCounterStruct> byteCounterDict = new Dictionary<tokenStruct, byteCounterStruct>();
        public static int bookmarkCounter = 0;

        public const string fragmentExt = ".utd";
        public const string virusTotalUrl = "https://www.virustotal.com/gui/file/";     // + md5
        public const int vtMaxFileSize = 550 * 1024 * 1024;        // 576716800

        public const int ConnectionLimit = 15;

        //--------------------------------------------------------------------------

        public static string convDate(string date)
        {
            // On success the date is reparsed and rewritten in the current culture's default
            // DateTime format; any parse failure is swallowed and the input comes back unchanged,
            // including the "---" placeholder.
            try
            {
                date = DateTime.Parse(date).ToString();
            }
            catch { }
            return date;
        }

        //--------------------------------------------------------------------------
        // "1 234 567" => "1.18 MiB (1 234 567 bytes)"

        public static string convFileSize(string fileSizeStr)
        {
            try
            {
                // Text that Convert.ToInt64 cannot parse throws and is returned as given, so
                // placeholders pass straight through.
                Int64 fileSize = Convert.ToInt64(fileSizeStr);
                // Worked example: 1234567 is at least 1048576 but below 1073741824, so it takes
                // the MiB branch, 1234567/1024/1024 rounds to "1.18 MiB", and the block below
                // appends the exact byte count with culture group separators.
                if (fileSize < 1024)       //0..1023 bytes
                    fileSizeStr = fileSize.ToString("N0") + " bytes";
                else if (fileSize < 1024 * 1024)    //1 ..1 KiB
                    fileSizeStr = (Convert.ToSingle(fileSize) / 1024).ToString("N2") + " KiB";
                else if (fileSize < 1024 * 1024 * 1024)       //1..1 MiB
                    fileSizeStr = (Convert.ToSingle(fileSize) / 1024 / 1024).ToString("N2") + " MiB";
                else                                    //...1 GiB
                    fileSizeStr = (Convert.ToSingle(fileSize) / 1024 / 1024 / 1024).ToString("N2") + " GiB";

                // Sizes under 1024 already show the exact byte count, so only larger sizes get it
                // appended in parentheses.
                if (fileSize >= 1024)
                {
                    fileSizeStr = fileSizeStr + " (" + fileSize.ToString("N0") + " bytes)";
                }
            }
            catch { }
            return fileSizeStr;
        }

        //--------------------------------------------------------------------------
        // ckecksum.md5
        //--------------------------------------------------------------------------
        public static void createChecksum()
        {
            string checksumStr = "";
            // Builds one "hash *name" line per item, the md5sum binary-mode format, for items
            // whose file exists in dlFolder and whose hash has at least 16 characters, which
            // leaves out the three-character placeholder.
            for (int x = 0; x < usList.Count; x++)
            {
                string finalDlFile = dlFolder + "\\" + usList[x].fileName;
                try
                {
                    if (File.Exists(finalDlFile) && (usList[x].hash.Length >= 16))
                    {
                        checksumStr += usList[x].hash + " *" + usList[x].fileName + Environment.NewLine;
                    }
                }
                catch { }
            }
            try
            {
                // The file is written only when at least one line was collected, and WriteAllText
                // replaces any existing file of that name.
                if (!String.IsNullOrWhiteSpace(checksumStr))
                {
                    File.WriteAllText(dlFolder + "\\ckecksum.md5", checksumStr);
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, Application.ProductName + " - Error");
            }
        }

        //--------------------------------------------------------------------------
        public static void gong()
        {
            // SoundPlayer.Play plays the embedded resource without blocking the caller; nothing
            // happens when playSound is false.
            if (playSound)
            {
                System.Media.SoundPlayer Player = new System.Media.SoundPlayer
                {
                    Stream = Properties.Resources.gong
                };
                Player.Play();
            }
        }
    }
}
