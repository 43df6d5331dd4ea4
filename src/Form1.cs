/*
 * Runs the main window of a downloader that keeps file entries in Global.usList, saves them as
 * parallel string collections in the application settings, and downloads each checked, enabled
 * entry again into Global.dlFolder. A run starts in downloadSelectedMainMenu_Click:
 * collectDownloadItems fills two queues that are dequeued in lockstep, and downloadItems starts up
 * to Global.parallelDlMax WebClient transfers into fragment files. The first progress event of a
 * transfer cancels it when the server returns HTML or when the local file's date already matches;
 * the completion handler turns such cancels into "File missing" or up-to-date results, then starts
 * the next queued item. timer1_Tick turns the shared Global.byteCounterDict into row percentages
 * and a total speed. listViewOut sorts rows by file name, so rows and usList entries are always
 * matched by file name and never by position.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace uptodatedl
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Only Form1_FormClosing sets this. copyFiles checks it before each entry, so a copy loop
        /// that keeps the UI alive through Application.DoEvents stops once the window begins to
        /// close.
        /// </summary>
        private bool cancelCopy = false;

        /// <summary>
        /// Counts processes that share this process's name. When another copy is already running
        /// and the command line holds only the program path, it shows a message and ends the
        /// process before any control is built. A second instance started with extra arguments goes
        /// on normally.
        /// </summary>
        public Form1()
        {            
            var name = Process.GetCurrentProcess().ProcessName;
            var args = Environment.GetCommandLineArgs();
            if (Process.GetProcessesByName(name).Length > 1)
            {
                // Environment.GetCommandLineArgs puts the program path at element 0, so a count of
                // 1 means no arguments were passed.
                if (args.Count() == 1)
                {
                    MessageBox.Show(Application.ProductName + " already running", Application.ProductName + " - Close");
                    Environment.Exit(0);
                    return;
                }
            }

            // Reached only by the first instance, or by a later one that was given arguments.
            InitializeComponent();
        }

        /// <summary>
        /// Order matters here. loadSettings fills Global.usList, and the image list and the
        /// info-type submenu must exist before Form1_Shown calls listViewOut, because rows get
        /// image indexes and the info menu is indexed by enum value.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            this.Text = Application.ProductName;
            this.Icon = Properties.Resources.icon128;
            this.Size = new Size(700, 500);
            this.CenterToScreen();

            projectMainMenu.Text = Application.ProductName;
            versionMainMenu.Text = "Version: " + Application.ProductVersion;

            // The text of this menu item is also the run-state flag.
            // downloadSelectedMainMenu_Click compares it with Global.stopDownload to choose
            // between starting and cancelling, so it must start as Global.startDownload.
            startStopMainMenu.Text = Global.startDownload;
            firefoxDownloadMainMenu.Visible = false;
            netGraphMainMenu.Visible = false;

            // Replaces the designer's 200 ms interval. Each tick sums the bytes received since the
            // previous tick, so each speed figure covers one interval of this length.
            timer1.Interval = Global.timerInterval;

            tsbStartStop.Image = Properties.Resources.start48;

            //Hack
            listView1.GetType().GetProperty("DoubleBuffered", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(listView1, true, null);

            //listview init
            listView1.View = View.Details;
            listView1.GridLines = false;
            listView1.FullRowSelect = true;
            listView1.ShowItemToolTips = true;
            // Single selection matches the context-menu handlers, which only read
            // SelectedItems[0].
            listView1.MultiSelect = false;
            listView1.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            // Column 0 holds the file name, the key that getIndex and getListViewIndex match on.
            // Column 1 is the info column, which progress and status updates rewrite through
            // SubItems[1].
            listView1.Columns.Add("File Name", 150);
            listView1.Columns.Add("Info", 150);

            // Must run before any list output, because every later step reads Global.usList.
            loadSettings();
            // Sets the per-host connection cap shared by WebClient requests, so several parallel
            // downloads from one server are not held back by the framework's default.
            ServicePointManager.DefaultConnectionLimit = Global.ConnectionLimit;

            //load image list for listview
            imageList1.Images.Add(Properties.Resources.red);
            // The order of these images is an index contract used across the form: 0 red
            // (disabled, on the line above), 1 green (enabled), 2 blue arrow (waiting), 3 orange
            // arrow (downloading), 4 green arrow (complete), 5 red arrow (error or cancelled), 6
            // up to date, 7 complete but disabled, 8 bookmark warning. Adding an image in the
            // middle shifts every later index.
            imageList1.Images.Add(Properties.Resources.green);
            imageList1.Images.Add(Properties.Resources.bluearrow);
            imageList1.Images.Add(Properties.Resources.orangearrow);
            imageList1.Images.Add(Properties.Resources.greenarrow);
            imageList1.Images.Add(Properties.Resources.redarrow);
            imageList1.Images.Add(Properties.Resources.ignored);
            imageList1.Images.Add(Properties.Resources.okbut);
            imageList1.Images.Add(Properties.Resources.attention);
            // Assigned after the images are loaded, so the ImageIndex values set by listViewOut
            // resolve.
            listView1.SmallImageList = imageList1;

            // Submenu items are created in the order of Global.listviewInfoName, so each item's
            // position equals its listviewInfoEnum value. infoTypeMainMenu_DropDownOpening and
            // infoTypeMainMenu_DropDownItemClicked both rely on that match.
            foreach (string name in Global.listviewInfoName)
            {
                ToolStripItem item = new ToolStripMenuItem();
                item.Text = name;
                infoTypeMainMenu.DropDownItems.Add(item);
            }

            // The theme is applied before fonts so both read the same settings state.
            setTheme();
            fontSettings();            
            // Builds the colored disc icons that copyFoldersMainMenu_DropDownOpening later picks
            // from.
            getCircleIcons();
        }

        /// <summary>
        /// Fills the list once the window is visible, then checks the download folder.
        /// </summary>
        private void Form1_Shown(object sender, EventArgs e)
        {            
            listViewOut();

            // A stored value of "none" or a folder that no longer exists both fall back to the
            // program's own folder. saveSettings writes Global.dlFolder back, so after a normal
            // close the fallback is kept.
            if (Global.dlFolder == "none" || !Directory.Exists(Global.dlFolder))
            {
                try
                {
                    // Any failure while finding or showing the path is reported, and
                    // Global.dlFolder keeps its old value.
                    Global.dlFolder = Path.GetDirectoryName(Application.ExecutablePath);
                    MessageBox.Show("Current download directory:" + Environment.NewLine + Global.dlFolder, Application.ProductName + " - Info");
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, Application.ProductName + " - Error");
                }
            }
        }

        /// <summary>
        /// Holds one 16x16 disc per color from getCircleIcons. A color whose bitmap fails to build
        /// is skipped, so the list can hold fewer than nine images.
        /// </summary>
        private List<Image> circleImageList = new List<Image>();
        private void getCircleIcons()
        {
            // Nine colors. A copy-folder menu item takes its disc from its position in the
            // drop-down modulo the list count, so colors repeat after nine folders.
            Color[] colors = { Color.Blue, Color.Red, Color.Green, Color.Purple, Color.Coral, Color.Goldenrod, Color.Navy, Color.Brown, Color.DeepPink};
            foreach (Color c in colors)
            {
                try
                {
                    // The size matches the 16x16 menu images. A disc drawn at (2,2) with diameter
                    // 13 covers pixels 2 to 15 and leaves a transparent margin on the top and
                    // left.
                    Bitmap bitmap = new Bitmap(16, 16);
                    using (Graphics graph = Graphics.FromImage(bitmap))
                    {
                        // Lets smooth those edges            
                        graph.SmoothingMode = SmoothingMode.AntiAlias;

                        // Draw our circle
                        using (Brush b = new SolidBrush(c))
                        {
                            graph.FillEllipse(b, 2, 2, 13, 13);
                        }
                    }
                    circleImageList.Add(bitmap);
                }
                catch { }
            }
        }

        /// <summary>
        /// Public, and also called by settingsMainMenu_Click after the settings dialog closes, so
        /// new font settings apply without a restart.
        /// </summary>
        public void fontSettings()
        {
            Theme.setFontSize(this);
            // Each strip gets its font from Theme.getFont on its own, apart from the form-wide
            // call above.
            contextMenuStrip1.Font = Theme.getFont(contextMenuStrip1);
            menuStrip1.Font  = Theme.getFont(menuStrip1);
            statusStrip1.Font = Theme.getFont(statusStrip1); 
        }

        /// <summary>
        /// Called at load and on each theme switch. It reads Properties.Settings.Default.darkTheme,
        /// which changeThemeMainMenu_Click flips before calling here.
        /// </summary>
        private void setTheme()
        {
            Theme.setForm(this);
            Theme.setMenuTheme(contextMenuStrip1);
            Theme.setMenuTheme(menuStrip1);
            Theme.setMenuTheme(statusStrip1);

            Theme.addRemoveListviewEvents(listView1);

            // The tool bar color is set here, not by Theme, with a darker gray in the dark theme
            // (190) than in the light one (222).
            if (Properties.Settings.Default.darkTheme)
            {
                toolStrip1.BackColor = Color.FromArgb(190, 190, 190);
            }
            else
            {
                toolStrip1.BackColor = Color.FromArgb(222, 222, 222);
            }
        }
 
        /// <summary>
        /// Rebuilds every row from Global.usList and is called after nearly every data change.
        /// Because it clears and re-adds all items, any check marks and selection the user made are
        /// lost on each call.
        /// </summary>
        private void listViewOut()
        {
            // The progress bar is only part of the status strip during a run.
            // downloadSelectedMainMenu_Click adds it back, and each rebuild takes it out again.
            statusStrip1.Items.Remove(toolStripProgressBar1);

            listView1.BeginUpdate();
            listView1.Items.Clear();
            // Rows are sorted by the first column, the file name. Row order therefore differs from
            // usList order, which is why rows and entries are always looked up by file name.
            listView1.Sorting = SortOrder.Ascending;
            int li = (int)Global.listviewInfoType;
            // The header text comes from the same name table as the info-type submenu, indexed by
            // the current enum value.
            listView1.Columns[1].Text = "Info: " + Global.listviewInfoName[li];

            string[] arr = new string[2];
            ListViewItem itm;

            int enabledCount = 0;

            for (int i = 0; i < Global.usList.Count; i++)
            {
                arr[0] = Global.usList[i].fileName;
                arr[1] = getListviewInfo(i);
               
                itm = new ListViewItem(arr);

                // Image 1 (green) marks enabled entries and image 0 (red) disabled ones. The
                // enabled count feeds the status label below.
                if (Global.usList[i].enabled)
                {
                    itm.ImageIndex = 1;
                    enabledCount++;
                }
                else
                {
                    itm.ImageIndex = 0;
                }
                    
                listView1.Items.Add(itm);
            }

            alternateRows();

            // Columns are sized to their content only when rows exist. The minimum widths below
            // still apply to an empty list.
            if (listView1.Items.Count > 0)
            {
                listView1.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
            }

            // Worked example: content width 120 is raised to 150, while content width 200 becomes
            // 230, since 30 pixels are added to leave room for the check box.
            int minWidth = 150; //first column 150            
            if (listView1.Columns[0].Width < minWidth)
            {
                listView1.Columns[0].Width = minWidth;
            }
            else
            {
                listView1.Columns[0].Width = listView1.Columns[0].Width + 30; //checkbar
            }

            // Only a lower bound applies to the info column, so long URLs can make it wider than
            // 300.
            minWidth = 300; //second column 300
            if (listView1.Columns[1].Width < minWidth)
            {
                listView1.Columns[1].Width = minWidth;
            }

            listView1.EndUpdate();
            // Runs after EndUpdate so the dark-theme adjustments act on the finished layout.
            setDarkListView();

            //info label
            int itemCount = listView1.Items.Count;
            if (itemCount == 0)
            {
                toolStripStatusLabel1.Text = "Empty";
            }
            else if (itemCount == 1)
            {
                toolStripStatusLabel1.Text = "1 item";
            }
            else
            {
                toolStripStatusLabel1.Text = itemCount.ToString() + " items";
            }
            // The split shows only when entries are mixed. Example: 5 rows with 3 enabled gives "5
            // items (3/2)", meaning enabled/disabled, while 5 of 5 enabled shows just "5 items".
            if (enabledCount != 0 && enabledCount != itemCount)
            {
                toolStripStatusLabel1.Text += " (" + enabledCount + "/" + (itemCount - enabledCount).ToString() + ")";
            }
        }

        /// <summary>
        /// Colors rows 1, 3, 5 and so on and leaves even rows at the default color. It is called
        /// after each rebuild and after a theme switch, since rebuilt rows start without a back
        /// color.
        /// </summary>
        private void alternateRows()
        {
            bool isAlternate = false;
            Color alternate = Color.White;
            // In the light theme the alternate color is plain white.
            if (Properties.Settings.Default.darkTheme) {  alternate = Color.FromArgb(44, 44, 44); }

            foreach (ListViewItem itm in listView1.Items)
            {
                if (isAlternate) { itm.BackColor = alternate; }
                isAlternate = !isAlternate;
            }
        }

        /// <summary>
        /// Does nothing in the light theme. It is also called from Form1_ResizeEnd, so the dark
        /// adjustments follow size changes.
        /// </summary>
        private void setDarkListView()
        {
            if (Properties.Settings.Default.darkTheme)
            {
                Theme.listViewLastColumn(listView1);
                Theme.listviewOutBackColor(listView1);
            }
        }

        /// <summary>
        /// Picks the column-1 text for entry index based on Global.listviewInfoType.
        /// </summary>
        private string getListviewInfo(int index)
        {
            // "---" is what remains when the enum value matches no case or any lookup or
            // conversion throws, because the catch below swallows the error.
            string info = "---";
            try
            {
                 urlStruct item = Global.usList[index];
 
                switch (Global.listviewInfoType)
                {
                    case listviewInfoEnum.directUrl:
                        info = item.fileDirectUrl;
                        break;
                    case listviewInfoEnum.fileUrl:
                        info = item.fileUrl;
                        break;
                    case listviewInfoEnum.referer:
                        info = item.referer;
                        break;
                    case listviewInfoEnum.bookmark:
                        info = item.bookmark;
                        break;
                    case listviewInfoEnum.origFilename:
                        info = item.fileNameOrig;
                        break;
                    case listviewInfoEnum.fileSize:                        
                       info = Global.convFileSize(item.fileSize);
                       break;
                    case listviewInfoEnum.fileDate:
                        info = Global.convDate(item.fileDate);
                        break;
                    case listviewInfoEnum.checksum:
                        info = item.hash;
                        break;
                    // The copy folder is found by file name in the settings, not from the entry
                    // itself.
                    case listviewInfoEnum.copyFolder:
                        info = getCopyFolder(item.fileName);
                        break;
                }                
            }
            catch { }

            return info;
        }

        /// <summary>
        /// copyFileName and copyFolder are parallel settings collections: the folder for a file
        /// sits at the same index as its name. IndexOf returns the first exact match, and "---"
        /// means no rule. copyFiles tests for that exact string.
        /// </summary>
        private string getCopyFolder(string fileName)
        {
            string res = "---";
            try
            {
                var list = Properties.Settings.Default.copyFileName;
                // If copyFolder is shorter than copyFileName, the indexer throws, and the catch
                // keeps the "---" result.
                int index = list.IndexOf(fileName);
                if (index >= 0)
                {
                    res = Properties.Settings.Default.copyFolder[index];
                }
            }
            catch { }
            return res;
        }
   
        /// <summary>
        /// Rebuilds Global.usList from the parallel settings collections written by saveSettings.
        /// The count of fileUrl sets the number of entries, and every other collection is read at
        /// the same index.
        /// </summary>
        private void loadSettings()
        {
            //load DL file list
            var settingsCount = Properties.Settings.Default.fileUrl.Count;
            urlStruct tmp;
            // If any collection is shorter than fileUrl, the read for that index throws. The error
            // is shown and that entry is skipped, but later indexes are still tried.
            for (int i = 0; i < settingsCount; i++)
            {
                try
                {
                    tmp.fileNameOrig =  Properties.Settings.Default.fileNameOrig[i];
                    tmp.fileUrl = Properties.Settings.Default.fileUrl[i];
                    tmp.referer = Properties.Settings.Default.referer[i];                    
                    tmp.fileName = Properties.Settings.Default.fileName[i];
                    tmp.fileDate = Properties.Settings.Default.fileDate[i];
                    tmp.fileSize = Properties.Settings.Default.fileSize[i];
                    tmp.fileDirectUrl = Properties.Settings.Default.fileDirectUrl[i];
                    tmp.hash = Properties.Settings.Default.hash[i];                        
                    tmp.bookmark = Properties.Settings.Default.bookmark[i];                        

                    // Only the exact string "0" means false. Any other stored value, including an
                    // empty one, loads as true. checkBookmark follows the same rule.
                    if (Properties.Settings.Default.enabled[i] == "0")
                    {
                        tmp.enabled = false;
                    }
                    else
                    {
                        tmp.enabled = true;
                    }

                    if (Properties.Settings.Default.checkBookmark[i] == "0")
                    {
                        tmp.checkBookmark = false;
                    }
                    else
                    {
                        tmp.checkBookmark = true;
                    }


                    tmp.status = -1;

                    // urlStruct is a struct, so the list receives its own copy and reusing tmp in
                    // the next pass does not change earlier entries.
                    Global.usList.Add(tmp);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, Application.ProductName + " - Error");
                }                    
            }
        }

        /// <summary>
        /// Clears every parallel collection and rewrites them in usList order, so index i in each
        /// collection describes entry i, which is the layout loadSettings expects.
        /// </summary>
        private void saveSettings()
        {
            try
            {
                // The copy-rule collections are not cleared here. They are edited in place by
                // other handlers and written by the Save call below.
                Properties.Settings.Default.fileNameOrig.Clear();
                Properties.Settings.Default.fileUrl.Clear();
                Properties.Settings.Default.referer.Clear();
                Properties.Settings.Default.fileName.Clear();
                Properties.Settings.Default.fileDate.Clear();
                Properties.Settings.Default.fileSize.Clear();
                Properties.Settings.Default.fileDirectUrl.Clear();
                Properties.Settings.Default.enabled.Clear();
                Properties.Settings.Default.hash.Clear();
                Properties.Settings.Default.bookmark.Clear();
                Properties.Settings.Default.checkBookmark.Clear();

                // The loop keeps the order of Global.usList, not the sorted row order shown in the
                // list.
                var count = Global.usList.Count;
                for (int i = 0; i < count; i++)
                {
                    Properties.Settings.Default.fileNameOrig.Add(Global.usList[i].fileNameOrig);
                    Properties.Settings.Default.fileUrl.Add(Global.usList[i].fileUrl);
                    Properties.Settings.Default.referer.Add(Global.usList[i].referer);                    
                    Properties.Settings.Default.fileName.Add(Global.usList[i].fileName);
                    Properties.Settings.Default.fileDate.Add(Global.usList[i].fileDate);
                    Properties.Settings.Default.fileSize.Add(Global.usList[i].fileSize);
                    Properties.Settings.Default.fileDirectUrl.Add(Global.usList[i].fileDirectUrl);
                    Properties.Settings.Default.hash.Add(Global.usList[i].hash);
                    Properties.Settings.Default.bookmark.Add(Global.usList[i].bookmark);
                    if (Global.usList[i].enabled) 
                    { 
                        Properties.Settings.Default.enabled.Add("1"); 
                    }
                    else 
                    { 
                        Properties.Settings.Default.enabled.Add("0"); 
                    }

                    if (Global.usList[i].checkBookmark)
                    {
                        Properties.Settings.Default.checkBookmark.Add("1");
                    }
                    else
                    {
                        Properties.Settings.Default.checkBookmark.Add("0");
                    }
                }

                // Scalar settings are copied from their Global values. The info type is stored as
                // its integer enum value.
                Properties.Settings.Default.dlFolder = Global.dlFolder;
                Properties.Settings.Default.parallelDl = Global.parallelDlMax;
                Properties.Settings.Default.playSound = Global.playSound;
                Properties.Settings.Default.addChecksumFile = Global.addChecksumFile;
                Properties.Settings.Default.listviewInfoType = (int)Global.listviewInfoType;

                // Persists every setting at once, including darkTheme, autoStartCopy and the
                // copy-rule lists changed directly elsewhere. An error is shown and nothing is
                // retried.
                Properties.Settings.Default.Save();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName + " - Error");
            }
        }

        /// <summary>
        /// Runs on every close, including the one started by exitMainMenu_Click.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // When Global.isRestart is set, saving is skipped.
            if (!Global.isRestart) saveSettings();

            // Stops a copy loop that is still running inside copyFiles during the close.
            cancelCopy = true;
        }

        /// <summary>
        /// Appends the entry returned by the modal input form only when it closes with OK.
        /// listViewOut then places it by name order.
        /// </summary>
        private void addMainMenu_Click(object sender, EventArgs e)
        {
            using (var frm = new FormDataInput())
            {
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    var item = frm.dataReturn;
                    // The new entry goes to the end of usList, whatever its sort position in the
                    // list.
                    Global.usList.Add(item);
                    listViewOut();
                }
            }
        }

        /// <summary>
        /// Linear search of Global.usList by exact file name, with the first match winning. File
        /// names act as keys, so duplicate names all resolve to the first entry.
        /// </summary>
        private int getIndex(string fileName)
        {
            // When no name matches, the result stays 0, and callers act on the first entry.
            int index = 0;

            for (int i = 0; i < Global.usList.Count; i++)
            {
                if (Global.usList[i].fileName == fileName)
                {
                    index = i;
                    break;
                }
            }

            return index;
        }

        /// <summary>
        /// Fills the row menu for the selected entry before it opens. Each item's visibility is set
        /// on every opening, so nothing carries over from the last row shown.
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            // With no selected row the menu is cancelled, so the click handlers that read
            // SelectedItems[0] only run when a row exists.
            if (listView1.SelectedItems.Count == 0)
            {
                e.Cancel = true;
                return;
            }

            // The file name in column 0 is the key used to find the usList entry.
            string fileName = listView1.SelectedItems[0].SubItems[0].Text;
            fileNameCtxMenu.Text = "File Name: " + fileName;
            int index = getIndex(fileName);
            RefererCtxMenu.Text = "Referrer: " + Global.usList[index].referer;
            string dlUrl = Global.usList[index].fileUrl;
            string directUrl = Global.usList[index].fileDirectUrl;
            downloadUrlCtxMenu.Text = "URL: " + textShort(dlUrl, Global.maxMenuChar);
            // The direct URL item is shown only when it differs from the entered URL.
            if (dlUrl != directUrl)
            {
                redirectUrlCtxMenu.Visible = true;
                redirectUrlCtxMenu.Text = "Direct URL: " + textShort(directUrl, Global.maxMenuChar);
            }
            else
            {
                redirectUrlCtxMenu.Visible = false;
            }
            // A check mark on this item means the entry is disabled, the opposite of the enabled
            // flag.
            disableItemCtxMenu.Checked = !Global.usList[index].enabled;

            // Properties and Run are offered only when the file exists at Global.dlFolder plus the
            // file name.
            string fullFileName = getFullFileName(index);
            if (File.Exists(fullFileName)) //file exist
            {
                filePropertiesCtxMenu.Visible = true; 
                runCtxMenu.Visible = true;
            }
            else //not exist
            {
                filePropertiesCtxMenu.Visible = false;
                runCtxMenu.Visible = false;
            }

            //hash\virus total menu
            string hash = Global.usList[index].hash;
            // A hash counts as present at 16 characters or more. generateHash gives 32 lowercase
            // hex characters, and the completion handler uses the same 16-character threshold to
            // decide when to compute one.
            if (hash.Length >= 16) 
            {
                hashCtxMenu.Visible = true;
                virusTotalCtxMenu.Visible = false;

                try
                {
                     // fileSize is the stored Content-Length string. If it cannot be parsed, the
                     // catch leaves the lookup item hidden. Otherwise it shows only below
                     // Global.vtMaxFileSize.
                     if (Convert.ToInt64(Global.usList[index].fileSize) < Global.vtMaxFileSize) //batas VirusTotal
                     {
                         virusTotalCtxMenu.Visible = true;
                     }
                }
                catch { }
                
                hashCtxMenu.Text = "MD5: " + hash;
            }
            else //hashta nincs
            {
                hashCtxMenu.Visible = false;
                virusTotalCtxMenu.Visible = false;
            }

            //info
            if (File.Exists(fullFileName))
            {
                try
                {
                    // The size shown comes from the file on disk, not from the stored
                    // Content-Length.
                    string size = new System.IO.FileInfo(fullFileName).Length.ToString();
                    fileSizeCtxMenu.Text = "File Size: " + Global.convFileSize(size);
                    fileSizeCtxMenu.Visible = true;
                }
                catch { fileSizeCtxMenu.Visible = false; }
            }
            else fileSizeCtxMenu.Visible = false;

            //info
            if (File.Exists(fullFileName))
            {
                try
                {
                    // The date shown is the file's last write time, which postItemDownload set
                    // from the server's Last-Modified header.
                    string fileDate = Global.convDate(File.GetLastWriteTime(fullFileName).ToString());
                    fileDateCtxMenu.Text = "File Date: " + fileDate;
                    fileDateCtxMenu.Visible = true;
                }
                catch { fileDateCtxMenu.Visible = false; }
            }
            else fileDateCtxMenu.Visible = false;

            //bookmark menu
            if (Global.usList[index].bookmark == Global.urlStructStringInit) //if no bookmark
            {
                // Global.urlStructStringInit stands for "no bookmark", so the item offers to add
                // one instead of editing.
                addEditBookmarkCtxMenu.Text = "Add Bookmark";
            }
            else //Edit bookmark menu
            {
                addEditBookmarkCtxMenu.Text = "Edit Bookmark";
            }

            //start bookmark
            if (Global.usList[index].bookmark == Global.urlStructStringInit)
            {
                startBookmarkCtxMenu.Visible = false;
                checkBookmarkCtxMenu.Visible = false;
            }
            else
            {
                // Start and Check appear only for entries with a bookmark, and the check mark
                // mirrors the entry's checkBookmark flag.
                startBookmarkCtxMenu.Visible = true;
                startBookmarkCtxMenu.Text = "Start Bookmark: " + textShort(Global.usList[index].bookmark, Global.maxMenuChar);
                checkBookmarkCtxMenu.Visible = true;
                checkBookmarkCtxMenu.Checked = Global.usList[index].checkBookmark;
            }

            //original file name
            if (Global.usList[index].fileNameOrig != Global.usList[index].fileName)
            {
                // The original name is shown only when the entry was saved under a different file
                // name.
                fileNameOrigCtxMenu.Visible = true;
                fileNameOrigCtxMenu.Text = "Original File Name: " + Global.usList[index].fileNameOrig;
            }
            else
            {
                fileNameOrigCtxMenu.Visible = false;
            }

            //add Edir Copy menu
            addEditCopyItemMenu.Enabled = true;
            // The Tag carries the file name to addEditCopyItemMenu_Click, which passes it to the
            // copy-rule dialog.
            addEditCopyItemMenu.Tag = fileName;
            try
            {
                // Looks up whether a copy rule exists for this file, in the same way getCopyFolder
                // does.
                int existId = Properties.Settings.Default.copyFileName.IndexOf(fileName);
                if (existId < 0)
                {
                    addEditCopyItemMenu.Text = "Add Copy Folder";
                }
                else
                {
                    string copyFolder = textShort(Properties.Settings.Default.copyFolder[existId], Global.maxMenuChar);
                    addEditCopyItemMenu.Text = "Copy to: " + copyFolder;
                }
            }
            catch
            {
                // If the settings lookup throws, the item is shown but disabled, so the dialog
                // cannot open with broken rule data.
                addEditCopyItemMenu.Text = "Copy Folder";
                addEditCopyItemMenu.Enabled = false;
            }
        }

        /// <summary>
        /// Shortens long text by keeping its two ends. Example: maxChar 20 gives half 10, so a
        /// 30-character text becomes its first 10 characters, "...", then its last 10, which is 23
        /// characters. Text at exactly maxChar is also shortened, so the result can be longer than
        /// the input.
        /// </summary>
        public static string textShort(string text, int maxChar)
        {
            if (text.Length >= maxChar)
            {
                // With an odd maxChar the extra character is dropped: 21 still keeps 10 characters
                // on each side.
                int half = maxChar / 2;
                string firstHalf = text.Substring(0, half);
                string secondHalf = text.Substring(text.Length - half);
                text = firstHalf + "..." + secondHalf;
            }
            return text;
        }

        /// <summary>
        /// Opens the settings dialog modally, then rebuilds the list and fonts whatever the dialog
        /// result, since the dialog may have changed data that both read.
        /// </summary>
        private void settingsMainMenu_Click(object sender, EventArgs e)
        {
            using (var frm = new FormSettings())
            {
                frm.ShowDialog(); //modal for init data                
                // The rebuild runs inside the using block, before the dialog object is disposed.
                listViewOut();

                fontSettings();
            }
        }

        /// <summary>
        /// Toggles the selected entry's enabled flag and updates only that row's icon. The status
        /// label's enabled count stays as it was until the next listViewOut.
        /// </summary>
        private void disableItemCtxMenu_Click(object sender, EventArgs e)
        {
            string fileName = listView1.SelectedItems[0].Text; //fileName
            int index = getIndex(fileName);
            // usList holds structs, so the entry is copied, changed and written back. Changing
            // Global.usList[index].enabled directly would only alter a temporary copy.
            urlStruct tmp = Global.usList[index];
            tmp.enabled = !tmp.enabled;
            Global.usList[index] = tmp;

            // Uses the same image contract as listViewOut: 1 for enabled, 0 for disabled.
            if (Global.usList[index].enabled)
            {
                listView1.SelectedItems[0].ImageIndex = 1; //green index
            }
            else
            {
                listView1.SelectedItems[0].ImageIndex = 0; //red index
            }                       
        }

        /// <summary>
        /// Check marks, not row selection, are the "selected" set that the Select menu actions and
        /// downloads work on.
        /// </summary>
        private void selectAllMainMenu_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in listView1.Items)
            {
                item.Checked = true;
            }
        }

        private void deselectAllMainMenu_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in listView1.Items)
            {
                item.Checked = false;
            }            
        }

        private void enableSelectedMainMenu_Click(object sender, EventArgs e)
        {
            checkedEnableDisable(true);
        }

        private void disableSelectedMainMenu_Click(object sender, EventArgs e)
        {
            checkedEnableDisable(false);
        }

        /// <summary>
        /// Sets the enabled flag of every checked row's entry to flag, using the
        /// copy-and-write-back pattern that the struct list requires.
        /// </summary>
        private void checkedEnableDisable(bool flag)
        {
            foreach (ListViewItem curItem in listView1.CheckedItems)
            {
                string fileName = curItem.Text; //fileName
                int index = getIndex(fileName);

                urlStruct tmp = Global.usList[index];
                tmp.enabled = flag;
                Global.usList[index] = tmp;
            }
            // The rebuild updates icons and counts, and as a side effect removes all check marks.
            listViewOut();
        }

        /// <summary>
        /// Deletes the entries of all checked rows after a confirmation, together with their copy
        /// rules.
        /// </summary>
        private void deleteSelectedMainMenu_Click(object sender, EventArgs e)
        {
            bool flag = false;
            foreach (ListViewItem item in listView1.Items)
            {
                if (item.Checked)
                {
                    flag = true;
                    break;
                }
            }

            // Without any checked row, the confirmation dialog is not shown at all.
            if (!flag) { return; }
            if (!FormSettings.areYouSure("Delete items")) { return; }

            foreach (ListViewItem item in listView1.Items)
            {
                if (item.Checked)
                {
                    // Each entry is found by name at the moment of deletion, since earlier
                    // removals shift usList positions. The rows themselves stay until listViewOut
                    // runs.
                    int idx = getIndex(item.Text);

                    //remove copy rule
                    int copyFolderIndex = Properties.Settings.Default.copyFileName.IndexOf(Global.usList[idx].fileName);
                    // The copy rule is removed from both parallel collections at the same index,
                    // keeping file names and folders paired.
                    if (copyFolderIndex >= 0)
                    {
                        Properties.Settings.Default.copyFileName.RemoveAt(copyFolderIndex);
                        Properties.Settings.Default.copyFolder.RemoveAt(copyFolderIndex);
                    }


                    // After this removal, later entries move down one position. That is harmless
                    // because the next lookup is by name again.
                    Global.usList.RemoveAt(idx); 
                }
            }            
            listViewOut();
        }

        /// <summary>
        /// Shared by the Download and Start/Stop menu items, and reached from the tool bar through
        /// PerformClick. It either cancels a running batch or starts a new one.
        /// </summary>
        private void downloadSelectedMainMenu_Click(object sender, EventArgs e)
        {
            // While running, the menu text equals Global.stopDownload. Setting Global.isCancel
            // makes each transfer call CancelAsync on its next progress event instead of stopping
            // here.
            if (startStopMainMenu.Text == Global.stopDownload)
            {
                Global.isCancel = true;
                return;
            }

            //start button
            if (((ToolStripMenuItem)sender).Name == "startStopMainMenu")
            {
                // Only the Start/Stop path checks every row first, so it downloads all enabled
                // entries, while Download uses only the rows the user checked.
                foreach (ListViewItem item in listView1.Items)
                {
                    item.Checked = true;
                }
            }

            // collectDownloadItems must read the check marks before listViewOut rebuilds the rows
            // and drops them.
            if (collectDownloadItems()) 
            { 
                listViewOut(); 
                listView1.Columns[1].Text = "Download Status";

                // While menus are disabled, the ItemChecked and ItemSelectionChanged handlers also
                // refuse new checks and selections.
                foreach (ListViewItem item in listView1.Items)
                {
                    item.Checked = false;
                    if (item.Selected)
                    {
                        item.Selected = false;
                        item.Focused = false;
                    }
                }


                // From now on the menu text marks a running batch, and the tool bar shows the stop
                // image.
                startStopMainMenu.Text = Global.stopDownload;
                tsbStartStop.Image = Properties.Resources.stop48;
                Global.isCancel = false;
                // The label is removed and added back after the bar so that the progress bar sits
                // to its left.
                statusStrip1.Items.Remove(toolStripStatusLabel1);
                statusStrip1.Items.Add(toolStripProgressBar1);
                statusStrip1.Items.Add(toolStripStatusLabel1);


                // Contains compares urlStruct values field by field, so queued entries get the
                // waiting icon 2 and all others show "---".
                foreach (var item in Global.usList)
                {
                    int listViewIndex = getListViewIndex(item.fileName);
                    if (Global.downloadItems.Contains(item))
                    {
                        listView1.Items[listViewIndex].SubItems[1].Text = "Waitng...";
                        listView1.Items[listViewIndex].ImageIndex = 2;
                    }
                    else
                    {
                        listView1.Items[listViewIndex].SubItems[1].Text = "---";
                    }
                }
                // Resets the run counters. Global.bookmarkCounter counts bookmark checks still
                // awaiting a reply, so the end of the run waits for them.
                Global.parallelDlActual = 0;

                //bookmark parallel max 1 check
                Global.bookmarkCounter = 0; 

                // downloadItemsCount counts down as items finish, while totalItemsCount stays
                // fixed. timer1_Tick shows finished items as total minus remaining, for example 3
                // / 5 when 2 of 5 are still open.
                Global.downloadItemsCount = Global.downloadItems.Count;
                toolStripProgressBar1.Maximum = Global.downloadItemsCount;
                toolStripProgressBar1.Value = 0;              
                
                Global.totalItemsCount = Global.downloadItems.Count;

                Global.itemsOk = 0;
                Global.itemsCancel = 0;
                Global.itemsError = 0;
                Global.itemsIgnore = 0;
                Global.warningCount= 0;

                // The timer, menu lock and first batch start together. downloadItems starts only
                // up to the parallel limit, and completion handlers start the rest.
                timer1.Start();
                enableDisableMenus(false);
                downloadItems();
            }
        }

        /// <summary>
        /// Starts queued transfers until the queue is empty or Global.parallelDlActual reaches
        /// Global.parallelDlMax. It is called once at start and again from each completion.
        /// </summary>
        private void downloadItems()
        {
            // Example: with a limit of 3 and 5 queued items, three start now. Each completion
            // lowers parallelDlActual and calls back here, starting one more, until the queue is
            // empty.
            while (Global.downloadItems.Any() && Global.parallelDlActual < Global.parallelDlMax)
            {
                var item = Global.downloadItems.Dequeue(); //maga az ertek
                // Both queues are filled and emptied in step, so this token always belongs to the
                // entry dequeued on the line above.
                var itemIndex = Global.downloadItemsIndex.Dequeue(); //ez, hogy melyek ertek, ugyanazokat kapja

                byteCounterStruct bc;
                bc.allBytes = 0;
                bc.currentBytes = 0;
                bc.prevBytes = 0;
                // inspectItem makes the first progress event run the content-type and date tests,
                // and only once per transfer.
                bc.inspectItem = true; //at first current file
                bc.isDirectory = false;

                string fileNameFull = getFullFileName(itemIndex.usListIndex);

                using (var client = new WebClient())
                {
                    client.Headers.Add("Referer", item.referer);
                    client.DownloadProgressChanged += new DownloadProgressChangedEventHandler(wc_DownloadProgressChanged);
                    client.DownloadFileCompleted += new AsyncCompletedEventHandler(wc_DownloadFileCompleted);
                    // Downloads from fileDirectUrl, not fileUrl, into the full file name plus
                    // Global.fragmentExt. The existing file is only replaced in postItemDownload
                    // after success, and the token goes along as UserState so the handlers can
                    // find the row and the byte counter.
                    var url = new Uri(item.fileDirectUrl);

                    //download code
                    client.DownloadFileAsync(url, fileNameFull + Global.fragmentExt, itemIndex);
                }

                // WebClient raises its events through the UI thread's message loop, so the
                // byte-counter entry added here exists before the first progress handler reads it.
                Global.parallelDlActual++;
                Global.byteCounterDict.Add(itemIndex, bc);
                // Image 3, the orange arrow, marks a transfer in progress.
                listView1.Items[itemIndex.listViewIndex].ImageIndex = 3;
            }
        }

        /// <summary>
        /// Handles the end of a transfer, whether it finished, was cancelled by the user, was
        /// cancelled by an inspection test, or failed. It then starts the next queued item or, once
        /// everything is done, closes the run.
        /// </summary>
        private async void wc_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            // These are lowered first, so the refill and end-of-run checks below see this item as
            // finished.
            Global.parallelDlActual--;
            Global.downloadItemsCount--;

            toolStripProgressBar1.Value++;

            // isDirectory must be read before the counter entry is removed. After removal
            // timer1_Tick no longer reports this transfer.
            tokenStruct item = (tokenStruct)e.UserState;
            bool wasDir = Global.byteCounterDict[item].isDirectory;
            Global.byteCounterDict.Remove(item);

            // A cancel means one of three things: the user's stop, an HTML response, or a date
            // match. The branches below tell them apart in that order.
            if (e.Cancelled)
            {
                if (Global.isCancel) //cancel
                {
                    // A user stop takes priority, even if an inspection test also fired.
                    listView1.Items[item.listViewIndex].SubItems[1].Text = "Cancelled";
                    listView1.Items[item.listViewIndex].ImageIndex = 5;
                    Global.itemsCancel++;
                }
                else if (wasDir)
                {
                    // An HTML response was treated as a directory listing or error page rather
                    // than the file, and counts as an error.
                    listView1.Items[item.listViewIndex].SubItems[1].Text = "File missing";
                    listView1.Items[item.listViewIndex].ImageIndex = 5;
                    Global.itemsError++;
                }
                else //item.hash check
                {
                    // Only the date-match test can reach this branch, so the local file is current
                    // and it is reported as up to date.
                    try
                    {
                        //getHash for older items, new items have Hash by default
                        urlStruct tmp = Global.usList[item.usListIndex];
                        // Entries saved without a full-length hash get one computed from the
                        // existing local file here.
                        if (tmp.hash.Length < 16)
                        {
                            tmp.hash = generateHash(item);
                            Global.usList[item.usListIndex] = tmp;
                        }
                    }
                    catch { }

                    // Image 6 marks up to date. The optional bookmark check below may still
                    // replace it with a warning.
                    listView1.Items[item.listViewIndex].SubItems[1].Text = Global.upToDateText;
                    listView1.Items[item.listViewIndex].ImageIndex = 6;
                    Global.itemsIgnore++;

                    //optional bookmark checker
                    if (Global.usList[item.usListIndex].bookmark != Global.urlStructStringInit && Global.usList[item.usListIndex].checkBookmark)
                    {
                        // Fetches the bookmark page and expects the original file name to appear
                        // in it. If it does not, the download source may have moved to a new name.
                        listView1.Items[item.listViewIndex].SubItems[1].Text = "Checking bookmark...";
                        bool isFileName = true;
                        try
                        {
                            // Raised before the first await. While the request runs, other
                            // completions see a nonzero count and do not close the run.
                            Global.bookmarkCounter++;
                            using (var client = new HttpClient())
                            {
                                // A slow page fails after 5 seconds and is treated like a page
                                // without the name.
                                client.Timeout = TimeSpan.FromMilliseconds(5000);
                                var request = await client.GetAsync(Global.usList[item.usListIndex].bookmark);
                                request.EnsureSuccessStatusCode();
                                var responseBody = await request.Content.ReadAsStringAsync();
                                // A plain substring test on the response body. Failure statuses
                                // throw in EnsureSuccessStatusCode and also end as a warning.
                                if (!responseBody.Contains(Global.usList[item.usListIndex].fileNameOrig))
                                {
                                    isFileName = false;
                                }
                            }
                        }
                        catch
                        {
                            isFileName = false;
                        }

                        if (!isFileName)
                        {
                            listView1.Items[item.listViewIndex].ImageIndex = 8;
                            listView1.Items[item.listViewIndex].SubItems[1].Text = "Please check bookmark";
                            Global.warningCount++;
                        }
                        else
                        {
                            listView1.Items[item.listViewIndex].SubItems[1].Text = Global.upToDateText;
                        }
                        // Lowered only after the awaits, so this handler's own end-of-run check
                        // below can close the run when it was the last one pending.
                        Global.bookmarkCounter--;
                    }
                }

                // Every cancelled transfer leaves a partial fragment, which is removed here.
                fileFragmentDelete(item); //delete
            }
            else if (e.Error != null) //hiba
            {
                // The exception message becomes the row text, and the fragment is removed, so no
                // partial file stays behind.
                listView1.Items[item.listViewIndex].SubItems[1].Text = e.Error.Message;
                Global.itemsError++;
                listView1.Items[item.listViewIndex].ImageIndex = 5;

                fileFragmentDelete(item); //delete
            }
            else //success
            {
                // On success the server headers are saved into the entry before postItemDownload
                // reads them.
                urlStruct cur = Global.usList[item.usListIndex];
                WebClient client = (WebClient)sender;
 
                //date
                try
                {
                    // A missing Last-Modified header is stored as Global.urlStructStringInit
                    // instead of null.
                    cur.fileDate = client.ResponseHeaders["Last-Modified"];
                    if (cur.fileDate == null) { cur.fileDate = Global.urlStructStringInit; }
                }
                catch
                {
                    cur.fileDate = Global.urlStructStringInit;
                }

                //size
                try
                {
                    // Content-Length is stored as the raw header string and parsed only where it
                    // is used.
                    cur.fileSize = client.ResponseHeaders["Content-Length"];                                                
                    if (cur.fileSize == null) { cur.fileSize = Global.urlStructStringInit; }
                }
                catch { cur.fileSize = Global.urlStructStringInit; }                

                // Written back before postItemDownload, which reads fileDate from Global.usList to
                // set the file times.
                Global.usList[item.usListIndex] = cur;

                //Dl Complete
                try
                {                    
                    // The hash is computed from the final file only after the move. If either step
                    // throws, the item counts as an error and keeps its old hash.
                    postItemDownload(item);                    
                    string hash = generateHash(item);
                    //positive item
                    if (Global.usList[item.usListIndex].enabled)
                    {
                        // Image 4 shows a complete download. Image 7 shows one whose entry
                        // postItemDownload disabled because the date could not be used.
                        listView1.Items[item.listViewIndex].SubItems[1].Text = "Download Complete";
                        listView1.Items[item.listViewIndex].ImageIndex = 4;
                    }
                    else
                    {
                        listView1.Items[item.listViewIndex].SubItems[1].Text = "Download Complete but Item Disabled";
                        listView1.Items[item.listViewIndex].ImageIndex = 7;
                    }

                    //hash
                    cur = Global.usList[item.usListIndex];
                    // cur was read again just above because postItemDownload may have cleared
                    // enabled. Writing the older copy back would undo that change.
                    cur.hash = hash;
                    Global.usList[item.usListIndex] = cur;

                    Global.itemsOk++;
                }
                catch (Exception ex)
                {
                    Global.itemsError++;
                    listView1.Items[item.listViewIndex].SubItems[1].Text = ex.Message;
                    listView1.Items[item.listViewIndex].ImageIndex = 5;
                }                
            }

            //download next
            if (Global.downloadItems.Any())
            {
                // Refills free slots while the queue still holds items. The end-of-run block runs
                // only once the queue is empty.
                downloadItems(); //kovetkezo(ke)t kell inditani ha van
            }
            else
            {
                // Closes the run only when no transfer and no bookmark check is still pending, so
                // the last finishing handler is the one that prints the summary.
                if (Global.downloadItemsCount == 0 && Global.bookmarkCounter == 0) //end of download
                {
                    statusStrip1.Items.Remove(toolStripProgressBar1);
                    // Example summary: "Download Complete: 2   Up to date: 3   ". Parts with a
                    // zero count are left out.
                    toolStripStatusLabel1.Text = "";

                    if (Global.itemsOk > 0)
                    {
                        toolStripStatusLabel1.Text = "Download Complete: " + Global.itemsOk + "   ";
                    }
                    if (Global.itemsIgnore > 0)
                    {
                        toolStripStatusLabel1.Text += "Up to date: " + Global.itemsIgnore + "   ";
                    }
                    if (Global.itemsCancel > 0)
                    {
                        toolStripStatusLabel1.Text += "Cancel: " + Global.itemsCancel + "   ";
                    }
                    if (Global.itemsError > 0)
                    {
                        toolStripStatusLabel1.Text += "Error: " + Global.itemsError;
                    }
                    if (Global.warningCount > 0)
                    {
                        toolStripStatusLabel1.Text += "Warning: " + Global.warningCount;
                    }


                    startStopMainMenu.Text = Global.startDownload;
                    tsbStartStop.Image = Properties.Resources.start48;
                    enableDisableMenus(true);
                    timer1.Stop();

                    // A checksum file is written only when enabled in the settings and only after
                    // the whole batch.
                    if (Global.addChecksumFile) { Global.createChecksum(); }
                    // Automatic copying runs only after a batch that was not stopped by the user.
                    if (!Global.isCancel && Properties.Settings.Default.autoStartCopy)
                    {
                        copyFiles();
                    }

                    // The sound plays after any copy has finished, because copyFiles runs
                    // synchronously.
                    Global.gong();
                }
            }           
        }

        /// <summary>
        /// Copies each downloaded file that has a copy rule into its folder. Each copy runs on a
        /// worker thread while this loop pumps messages, and menus stay locked until the end.
        /// </summary>
        private void copyFiles()
        {
            // With no rules the menus are not touched.
            if (Properties.Settings.Default.copyFileName.Count == 0) { return; }

            enableDisableMenus(false);
            tsbStartStop.Enabled = false;
            startStopMainMenu.Enabled = false;

            // The previous status text stays as a prefix, so a download summary remains visible
            // during copying.
            string oldLabel = toolStripStatusLabel1.Text;
            string dots = "";
            string circle = '●'.ToString();            
            string midLabel = "  |  " + "Copy Files: " ;
            // The separator is dropped when the label was empty, as after a manual start from
            // startCopyFilesMainMenu_Click.
            if (oldLabel == "") { midLabel = "Copy Files: "; }
            // max counts copy rules and counter counts files actually copied. The gap shows as
            // Skipped when a folder or source file is missing or the copy fails.
            int max = Properties.Settings.Default.copyFileName.Count;
            int counter = 0;
            // Walks usList, not the rules, so a rule whose file name has no entry is never copied
            // and ends up in the skipped count.
            foreach (var item in Global.usList)
            {
                if (cancelCopy) { break; }

                dots = "";
                try
                {
                    string folder = getCopyFolder(item.fileName);
                    // "---" is getCopyFolder's value for "no rule", and such entries are skipped.
                    if (folder == "---") { continue; }
                    if (!Directory.Exists(folder)) { continue; }

                    // The source is the downloaded file in Global.dlFolder under the same name,
                    // and the target keeps that name too.
                    string sourceFile = Path.Combine(Global.dlFolder, item.fileName);
                    if (!File.Exists(sourceFile)) { continue; }

                    string targetFile = Path.Combine(folder, item.fileName);                    

                    // The copy overwrites an existing target and runs off the UI thread.
                    Task task = Task.Run(() => {File.Copy(sourceFile, targetFile, true); });

                    // Polls every 200 ms and runs Application.DoEvents, so the window keeps
                    // repainting and FormClosing can set cancelCopy during a long copy.
                    while (!task.IsCompleted) 
                    {
                        Thread.Sleep(200);
                        Application.DoEvents();

                        // The label shows rule count, then copied count, then an animation.
                        // Example: "Copy Files: 4 / 1 ●●".
                        toolStripStatusLabel1.Text = oldLabel + midLabel + max.ToString() + " / " + counter.ToString() + " " + dots; //label update
                        dots += circle;
                        // The dots grow by one per poll and reset after the ninth, so at most
                        // eight are shown.
                        if (dots.Length > 8) { dots = ""; }
                    }
                    // A failed copy shows its error and counts as skipped.
                    if (task.IsFaulted)
                    {
                        // The task wraps the copy error, so its inner exception carries the
                        // readable message.
                        MessageBox.Show(task.Exception.InnerException.Message, Application.ProductName + " - Error");
                        continue;
                    }
                    counter++;
                }
                finally
                {
                    // This finally also runs when the try is left by continue, so the label shows
                    // the current count after every entry, even a skipped one.
                    toolStripStatusLabel1.Text = oldLabel + midLabel + max.ToString() + " / " + counter.ToString(); //label update
                    statusStrip1.Refresh();
                }
            }

            // Example: 4 rules but 3 files copied adds "  Skipped: 1".
            if (max != counter)
            {
                toolStripStatusLabel1.Text += "  Skipped: " + (max - counter).ToString();
            }

            

            enableDisableMenus(true);
            tsbStartStop.Enabled = true;
            startStopMainMenu.Enabled = true;
        }

        /// <summary>
        /// Clearing the label first makes copyFiles use its short label form.
        /// </summary>
        private void startCopyFilesMainMenu_Click(object sender, EventArgs e)
        {
            toolStripStatusLabel1.Text = "";
            copyFiles();
            Global.gong();
        }

        /// <summary>
        /// Removes the partial file of a transfer. A missing file or a locked one is ignored.
        /// </summary>
        private void fileFragmentDelete(tokenStruct item)
        {
            try
            {
                File.Delete(getFullFileName(item.usListIndex) + Global.fragmentExt);
            }
            catch { }
        }

        /// <summary>
        /// Builds the local path by joining Global.dlFolder and the entry's file name with a
        /// backslash.
        /// </summary>
        private string getFullFileName(int index)
        {
            string fileName = Global.usList[index].fileName;
            return Global.dlFolder + @"\" + fileName;
        }

        /// <summary>
        /// Computes the MD5 of the local file on the UI thread. The row text is set and repainted
        /// first because the work blocks the window until it ends.
        /// </summary>
        private string generateHash(tokenStruct item)
        {
            // Refresh paints the text at once, since no messages are processed until the hash is
            // done.
            listView1.Items[item.listViewIndex].SubItems[1].Text = "Calculate Hash";
            listView1.Refresh();
            using (var md5 = System.Security.Cryptography.MD5.Create())
            using (var stream = System.IO.File.OpenRead(getFullFileName(item.usListIndex)))
            {
                var hash = md5.ComputeHash(stream);
                // Example: bytes 0xAB and 0x01 print as "AB-01" and become "ab01". A full MD5
                // gives 32 characters.
                return BitConverter.ToString(hash).Replace("-", "").ToLowerInvariant();
            }
        }

        /// <summary>
        /// Replaces the local file with the finished fragment: an existing file is moved into an
        /// "old" subfolder under a free numbered name, the fragment is renamed, and all three file
        /// times are set from the stored Last-Modified value.
        /// </summary>
        private void postItemDownload(tokenStruct item)
        {
            string fileName = Global.usList[item.usListIndex].fileName;
            string fullFileName = getFullFileName(item.usListIndex);

            //move to old
            if (File.Exists(fullFileName))
            {
                // The old subfolder is created on first use.
                string oldFolder = Global.dlFolder + @"\old\";
                if (!Directory.Exists(oldFolder)) { Directory.CreateDirectory(oldFolder); }

                // Finds the first free name: setup.exe becomes old\setup-old-01.exe, then -old-02
                // and so on. From 10 on there is no padding, as in -old-10.
                int counter = 1;
                string oldFullFileName = "";
                do
                {
                    string name = Path.GetFileNameWithoutExtension(fileName);
                    string ext = Path.GetExtension(fileName);
                    // Zero padding keeps names 1 to 9 sorted before 10 to 99.
                    if (counter < 10)
                    {
                        oldFullFileName = oldFolder + name + "-old-0" + counter.ToString() + ext;
                    }
                    else
                    {
                        oldFullFileName = oldFolder + name + "-old-" + counter.ToString() + ext;
                    }
                    counter++;
                }
                while (File.Exists(oldFullFileName));

                // The old file must be out of the way before the fragment is renamed to the same
                // name on the next line.
                File.Move(fullFileName, oldFullFileName);
            }

            //new move
            File.Move(fullFileName + Global.fragmentExt, fullFileName);
            
            // By here the fragment is the final file, so the times below apply to the new
            // download.
            DateTime newTime;
            try
            {                
                // A null or unparsable date throws and goes to the catch.
                string usDate = Global.usList[item.usListIndex].fileDate;
                if (usDate == null) { throw new Exception(); }                
                newTime = Convert.ToDateTime(usDate);
            }
            catch
            {
                // Without a usable date the file gets the current time and the entry is disabled,
                // so later runs do not download it again automatically.
                newTime = DateTime.Now;
                urlStruct tmp = Global.usList[item.usListIndex];
                tmp.enabled = false;
                Global.usList[item.usListIndex] = tmp;
            }
            // These times are what the date test in wc_DownloadProgressChanged compares on the
            // next run, so setting them from Last-Modified is what lets an unchanged file be
            // detected as up to date.
            File.SetCreationTime(fullFileName, newTime);
            File.SetLastAccessTime(fullFileName, newTime);
            File.SetLastWriteTime(fullFileName, newTime);            
        }

        /// <summary>
        /// Runs for every progress event of every transfer. It handles user cancel, runs the
        /// one-time inspection tests, and stores the byte counts read by timer1_Tick.
        /// </summary>
        private void wc_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            var webClient = (WebClient)sender;

            // Cancellation takes effect only when a progress event arrives for that transfer. The
            // completion handler then sees Cancelled with Global.isCancel set.
            if (Global.isCancel)
            {               
                webClient.CancelAsync();
                return;
            }            

            tokenStruct item = (tokenStruct)e.UserState;
            byteCounterStruct bc = Global.byteCounterDict[item];

            bool flag = false;
            // The tests run only on the first event, when the response headers are already
            // available.
            if (bc.inspectItem)
            {
                bc.inspectItem = false;
                bc.isDirectory = false;
                try //file type changed test
                {
                    // An HTML content type is taken as a directory listing or error page instead
                    // of the file. If the header is missing, the call throws and the catch keeps
                    // the transfer running.
                    var ct = webClient.ResponseHeaders["Content-Type"];
                    
                    //unknown type: "Content-Type" = "application/octet-stream"
                    //direcotyr list: "text/html;charset=UTF-8"
                    if (ct.StartsWith("text/html"))
                    {
                        bc.isDirectory = true;
                        flag = true;
                    }
                }
                catch { }

                // Compares dates only when a local copy exists, so a first download is never
                // cancelled by this test.
                try //modified date test
                {
                    var fileName = getFullFileName(item.usListIndex);
                    if (File.Exists(fileName))
                    {
                        string netDate = Global.convDate(webClient.ResponseHeaders["Last-Modified"]);
                        string netDateConverted = Global.convDate(Global.usList[item.usListIndex].fileDate);
                        string fileDate = File.GetLastWriteTime(fileName).ToString();

                        // Cancels only if the local last write time, the server's current
                        // Last-Modified and the stored fileDate all render to the same text. A
                        // change in any of them lets the download run.
                        if (fileDate == netDate && fileDate == netDateConverted) { flag = true; }
                    }
                }
                catch { }
            }
            
            // The latest counts replace the stored ones. timer1_Tick reads them for the percentage
            // and the speed.
            bc.allBytes = e.TotalBytesToReceive;
            bc.currentBytes = e.BytesReceived;
            Global.byteCounterDict[item] = bc;                                    

            // A test-triggered cancel reaches the completion handler as Cancelled while
            // Global.isCancel is false, which is how "File missing" and "up to date" are told
            // apart from a user stop.
            if (flag) { webClient.CancelAsync(); } //file direcotyr test or same date test
        }

        /// <summary>
        /// Fills Global.downloadItems and Global.downloadItemsIndex from the checked rows whose
        /// entries are enabled, and returns false when none qualify, so no run starts.
        /// </summary>
        private bool collectDownloadItems()
        {
            int index = 0;
            urlStruct item;
            tokenStruct tokenItem;
            bool flag = true;

            // All three shared collections are reset, so nothing from a previous run remains.
            Global.downloadItems.Clear();
            Global.downloadItemsIndex.Clear();
            Global.byteCounterDict.Clear();

            // Checked rows whose entry is disabled are skipped without notice.
            foreach (ListViewItem curItem in listView1.CheckedItems) //collect selected items
            {
                
                index = getIndex(curItem.Text); //fileName
                item = Global.usList[index];

                if (item.enabled)
                {
                    Global.downloadItems.Enqueue(item);

                    // The token pairs the usList position with the row position, which differ
                    // because the rows are sorted by name.
                    tokenItem.usListIndex = index;
                    tokenItem.listViewIndex = getListViewIndex(curItem.Text); //fileName
                    Global.downloadItemsIndex.Enqueue(tokenItem);
                }
            }

            // With an empty queue the run does not start, and the label says so.
            if (Global.downloadItems.Count == 0) //no items to dl found
            {
                flag = false;
                toolStripStatusLabel1.Text = "No download item";
            }
            else
            {
                toolStripStatusLabel1.Text = Global.downloadItems.Count.ToString();
            }

            return flag;
        }

        /// <summary>
        /// Finds the row showing a given file name, which is needed because sorting separates row
        /// order from usList order.
        /// </summary>
        private int getListViewIndex(string fileName)
        {
            // Returns 0, the first row, when no row matches.
            int index = 0;

            for (int i = 0; i < listView1.Items.Count; i++)
            {
                if (listView1.Items[i].Text == fileName)
                {
                    index = i;
                    break;
                }
            }

            return index;
        }

        /// <summary>
        /// Each tick rewrites the percentage of every active transfer and sums the bytes received
        /// since the last tick into one speed figure for the status label.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            long totalChange = 0;

            //current position info
            foreach (var entry in Global.byteCounterDict)
            {
                try
                {
                    //process recalculate
                    if (entry.Value.allBytes == 0) { continue; }
                    // Only entries whose total size is known get here, since allBytes 0 is skipped
                    // above.
                    string bytesText = "";
                    int pos;
                    string progressText;
                    // Above 1,048,576 bytes the counts are shown in whole KB. Example: 2,097,152
                    // bytes reads as "2,048 KB".
                    if (entry.Value.currentBytes > 1048576) //MB
                    {                       
                        bytesText = (entry.Value.currentBytes / 1024).ToString("N0") + " KB / " + (entry.Value.allBytes / 1024).ToString("N0") + " KB";
                    }
                    else //Byte
                    {                        
                        bytesText = entry.Value.currentBytes.ToString("N0") + " byte / " + entry.Value.allBytes.ToString("N0") + " byte";                        
                    }

                    // Multiplies before dividing so the long arithmetic keeps precision. Example:
                    // 500 of 2,000 bytes gives 50,000 / 2,000 = 25%.
                    pos = (int)((entry.Value.currentBytes * 100) / entry.Value.allBytes);
                    progressText = pos.ToString() + "%" + "   " + bytesText;
                    listView1.Items[entry.Key.listViewIndex].SubItems[1].Text = progressText;
                }
                catch { }
            }

            //transfer speed
            var speedDict = new Dictionary<tokenStruct, byteCounterStruct>();
            // The second loop writes into byteCounterDict, so it enumerates this copy rather than
            // the dictionary it changes.
            foreach (var entry in Global.byteCounterDict)
            {
                speedDict.Add(entry.Key, entry.Value);
            }

            //doesnt run overt running download to stop ex: error on current download
            foreach (var entry in speedDict)
            {
                try
                {
                    // The delta since the last tick is added, then prevBytes moves forward, so
                    // each byte is counted in one tick only.
                    totalChange += (entry.Value.currentBytes - entry.Value.prevBytes);
                    var bc = entry.Value;
                    bc.prevBytes = entry.Value.currentBytes;
                    Global.byteCounterDict[entry.Key] = bc;
                }
                catch { }
            }

            try
            {
                // The figure is scaled by Global.speedRate, then formatted. Examples: 5,000 gives
                // "5.00 K", 250,000 gives "250 K", 3,500,000 gives "3.50 M".
                float totalSpeed = totalChange * Global.speedRate;

                string ts = "";
                if (totalSpeed < 10 * 1000)
                {
                    ts = (totalSpeed / 1000).ToString("n2") + " K";
                }
                else if (totalSpeed < 100 * 1000)
                {
                    ts = (totalSpeed / 1000).ToString("n1") + " K";
                }
                else if (totalSpeed < 1 * 1000 * 1000)
                {
                    ts = (totalSpeed / 1000).ToString("n0") + " K";
                }
                else if (totalSpeed < 10 * 1000 * 1000)
                {
                    ts = (totalSpeed / (1000 * 1000)).ToString("n2") + " M";
                }
                else
                {
                    ts = (totalSpeed / (1000 * 1000)).ToString("n1") + " M";
                }
                // Example: "3 / 5     250 KByte/s", with the finished count first.
                toolStripStatusLabel1.Text = (Global.totalItemsCount - Global.downloadItemsCount).ToString() + " / " + Global.totalItemsCount.ToString() + "     " + ts + "Byte/s";
            }
            catch { }
        }

        private void refreshMainMenu_Click(object sender, EventArgs e)
        {
            listViewOut();
        }

        /// <summary>
        /// Locks or unlocks the parts of the window that must not change entries during a run.
        /// While locked, addMainMenu.Enabled is false, and the list handlers use that as their busy
        /// flag.
        /// </summary>
        private void enableDisableMenus(bool flag)
        {
            addMainMenu.Enabled = flag;
            settingsMainMenu.Enabled = flag;
            selectMainMenu.Enabled = flag;
            othersMainMenu.Enabled = flag;

            // Removing the context menu makes right-clicking a row do nothing during a run.
            if (flag)
            {
                listView1.ContextMenuStrip = contextMenuStrip1;
            }
            else
            {
                listView1.ContextMenuStrip = null;
            }

            // Every item on toolStrip1 must be a ToolStripButton, because the loop casts each one.
            // Start/Stop and Info stay usable so a run can be stopped.
            foreach (ToolStripButton item in toolStrip1.Items)
            {
                //always true menus
                if (item.Name != "tsbStartStop" && item.Name != "tsbInfo")
                {
                    item.Enabled = flag;
                }
            }

        }

        /// <summary>
        /// While a run locks the menus, any new selection is undone at once.
        /// </summary>
        private void listView1_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            if (e.IsSelected)
            {
                if (!addMainMenu.Enabled)
                {
                    e.Item.Selected = false;
                    e.Item.Focused = false;
                }
            }
        }

        /// <summary>
        /// In the same way, check marks cannot be added during a run, so they cannot change
        /// mid-batch.
        /// </summary>
        private void listView1_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            if (e.Item.Checked)
            {
                if (!addMainMenu.Enabled)
                {
                    e.Item.Checked = false;
                }
            }
        }

        /// <summary>
        /// Hands the downloaded file to the shell, which opens it with its associated program.
        /// </summary>
        private void runCtxMenu_Click(object sender, EventArgs e)
        {
            try
            {
                string fileName = listView1.SelectedItems[0].Text;
                int index = getIndex(fileName);
                // The path comes from getFullFileName, the same one the context menu tested with
                // File.Exists.
                Process.Start(getFullFileName(index));
            }
            catch (Exception ex) 
            {
                MessageBox.Show(ex.Message, Application.ProductName + " - Error");
            }            
        }

        /// <summary>
        /// Opens the hash lookup page for the stored hash. The menu is only visible when a full
        /// hash is stored and the size is under the limit.
        /// </summary>
        private void virusTotalCtxMenu_Click(object sender, EventArgs e)
        {
            try
            {
                string fileName = listView1.SelectedItems[0].Text;
                int index = getIndex(fileName);
                string hash = Global.usList[index].hash;
                // The hash is appended to the base URL as-is.
                Process.Start(Global.virusTotalUrl + hash);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName + " - Error");
            }
        }

        /// <summary>
        /// Edits the bookmark in a modal form and saves it only on OK, using the
        /// copy-and-write-back pattern for the struct entry.
        /// </summary>
        private void addEditBookmarkCtxMenu_Click(object sender, EventArgs e)
        {
            string fileName = listView1.SelectedItems[0].Text;
            int index = getIndex(fileName);

            using (var frm = new FormBookmark())
            {
                // The form receives the current bookmark and name, and on OK returns the edited
                // bookmark through the same property.
                frm.bookmark = Global.usList[index].bookmark;
                frm.fileName = Global.usList[index].fileName;
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    urlStruct tmp = Global.usList[index];
                    tmp.bookmark = frm.bookmark;
                    Global.usList[index] = tmp;

                    listViewOut();                    
                }
            }            
        }

        /// <summary>
        /// Opens the stored bookmark with the shell. A failure is shown as a message.
        /// </summary>
        private void startBookmarkCtxMenu_Click(object sender, EventArgs e)
        {
            string fileName = listView1.SelectedItems[0].Text;
            int index = getIndex(fileName);
            try
            {
                Process.Start(Global.usList[index].bookmark);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName + " - Error");
            }
        }

        /// <summary>
        /// The tool bar forwards to the menu item, so the sender becomes startStopMainMenu and the
        /// name test in downloadSelectedMainMenu_Click checks every row.
        /// </summary>
        private void tsbStartStop_Click(object sender, EventArgs e)
        {
            startStopMainMenu.PerformClick();
        }

        private void tsbAddNewItem_Click(object sender, EventArgs e)
        {
            addMainMenu.PerformClick();
        }

        /// <summary>
        /// Flips each row's check mark. While a run is locked, the ItemChecked handler undoes new
        /// checks, and the button is disabled anyway.
        /// </summary>
        private void tsbInvertSelection_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in listView1.Items)
            {
                item.Checked = !item.Checked;
            }
        }

        private void tsbEnableSelected_Click(object sender, EventArgs e)
        {
            enableSelectedMainMenu.PerformClick();
        }

        private void tsbDisableSelected_Click(object sender, EventArgs e)
        {
            disableSelectedMainMenu.PerformClick();
        }

        private void tsbSettings_Click(object sender, EventArgs e)
        {
            settingsMainMenu.PerformClick();
        }

        private void tsbRefresh_Click(object sender, EventArgs e)
        {
            refreshMainMenu.PerformClick();
        }

        private void tsbInfo_Click(object sender, EventArgs e)
        {
            projectMainMenu.PerformClick();
        }

        /// <summary>
        /// Closing runs Form1_FormClosing, which saves the settings.
        /// </summary>
        private void exitMainMenu_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Flips whether the completion handler checks this entry's bookmark page after an
        /// up-to-date result.
        /// </summary>
        private void checkBookmarkCtxMenu_Click(object sender, EventArgs e)
        {
            string fileName = listView1.SelectedItems[0].Text;
            int index = getIndex(fileName);

            urlStruct tmp = Global.usList[index];
            tmp.checkBookmark = !tmp.checkBookmark;
            Global.usList[index] = tmp;
        }

        /// <summary>
        /// Before the submenu opens, it clears all check marks and checks the current type, so
        /// exactly one item shows as active.
        /// </summary>
        private void infoTypeMainMenu_DropDownOpening(object sender, EventArgs e)
        {
            //remove checkbox
            foreach (ToolStripMenuItem item in infoTypeMainMenu.DropDownItems)
            {
                item.Checked = false;
            }

            // The enum value is used directly as the item position, which holds because Form1_Load
            // built the items in name-table order.
            int idx = (int)Global.listviewInfoType;
            ((ToolStripMenuItem)infoTypeMainMenu.DropDownItems[idx]).Checked = true;
        }

        /// <summary>
        /// Works out the clicked item's position, stores it as the new info type and rebuilds the
        /// rows.
        /// </summary>
        private void infoTypeMainMenu_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            //get index
            int index = -1;
            // The counter stops at the item whose text matches. If none matched, it would end at
            // the last item's position.
            foreach (ToolStripMenuItem item in infoTypeMainMenu.DropDownItems)
            {
                index++;
                if (e.ClickedItem.Text == item.Text) { break; }
            }

            // The position is cast straight to the enum, so it relies on the items being in enum
            // order.
            Global.listviewInfoType = (listviewInfoEnum)index; //item
            listViewOut();
            if (Properties.Settings.Default.darkTheme) { listViewOut(); } //refresh dark            

        }

        /// <summary>
        /// Copies what the list shows, row by row in sorted order: file name, info text, then a
        /// blank line.
        /// </summary>
        private void copyCurrentViewMainMenu_Click(object sender, EventArgs e)
        {
            string res = "";

            foreach (ListViewItem item in listView1.Items)
            {

                // The info text is whatever column 1 currently holds, including download status
                // texts after a run.
                res = res + item.Text + Environment.NewLine + item.SubItems[1].Text + Environment.NewLine + Environment.NewLine;
            }

            try
            {
                Clipboard.SetText(res);
                toolStripStatusLabel1.Text = "Copy Current View: OK";
            }
            catch { }
        }

        /// <summary>
        /// Copies the numbered detail block of the selected row's entry. A clipboard failure is
        /// ignored.
        /// </summary>
        private void copyItemInfoCtxMenu_Click(object sender, EventArgs e)
        {
            var curItem = listView1.SelectedItems[0];
            int index = getIndex(curItem.Text); //fileName
            try
            {
                Clipboard.SetText(getItemInfo(index));
            }
            catch { }
            
        }

        /// <summary>
        /// Builds a numbered text block with one line per field. Example opening line: "1. File
        /// Name: setup.exe". Labels come from Global.listviewInfoName, so they match the info-type
        /// menu.
        /// </summary>
        private string getItemInfo(int index)
        {
            int counter = 1;
            string res = addNumber(counter++);
            res += "File Name";
            res += ": " + Global.usList[index].fileName;
            res += Environment.NewLine;

            res += addNumber(counter++);
            res += Global.listviewInfoName[(int)listviewInfoEnum.origFilename];
            res += ": " + Global.usList[index].fileNameOrig;
            res += Environment.NewLine;

            res += addNumber(counter++);
            res += Global.listviewInfoName[(int)listviewInfoEnum.fileUrl];
            res += ": " + Global.usList[index].fileUrl;
            res += Environment.NewLine;

            res += addNumber(counter++);
            res += Global.listviewInfoName[(int)listviewInfoEnum.directUrl];
            res += ": " + Global.usList[index].fileDirectUrl;
            res += Environment.NewLine;

            res += addNumber(counter++);
            res += Global.listviewInfoName[(int)listviewInfoEnum.referer];
            res += ": " + Global.usList[index].referer;
            res += Environment.NewLine;

            res += addNumber(counter++);
            res += Global.listviewInfoName[(int)listviewInfoEnum.bookmark];
            res += ": " + Global.usList[index].bookmark;
            res += Environment.NewLine;

            res += addNumber(counter++);
            try
            {
                res += Global.listviewInfoName[(int)listviewInfoEnum.fileDate];
                res += ": " + Global.convDate(Global.usList[index].fileDate);
                res += Environment.NewLine;
            }
            catch { }

            res += addNumber(counter++);
            try
            {
                res += Global.listviewInfoName[(int)listviewInfoEnum.fileSize];
                res += ": " + Global.convFileSize(Global.usList[index].fileSize);
                res += Environment.NewLine;
            }
            catch { }

            res += addNumber(counter++);
            res += Global.listviewInfoName[(int)listviewInfoEnum.checksum];
            res += ": " + Global.usList[index].hash;
            res += Environment.NewLine;

            res += addNumber(counter++);
            res += Global.listviewInfoName[(int)listviewInfoEnum.copyFolder];
            res += ": " + getCopyFolder(Global.usList[index].fileName);
            res += Environment.NewLine;

            return res;
        }

        /// <summary>
        /// Example: 3 gives "3. ".
        /// </summary>
        private string addNumber(int number)
        {
            return number.ToString() + ". ";
        }

        /// <summary>
        /// Copies the detail blocks of every checked row, separated by blank lines, then clears all
        /// check marks.
        /// </summary>
        private void copyItemInfoMainMenu_Click(object sender, EventArgs e)
        {
            int index = 0;
            string res = "";

            foreach (ListViewItem curItem in listView1.CheckedItems) //collect selected items
            {
                // Three line breaks go before every block except the first, so the text neither
                // starts nor ends with blank lines.
                if (index++ > 0) { res = res + Environment.NewLine + Environment.NewLine + Environment.NewLine; }
                res += getItemInfo(getIndex(curItem.Text));                
            }

            if (index == 0)
            {
                toolStripStatusLabel1.Text = "No selected item";
            }


            try
            {
                Clipboard.SetText(res);
                if (index > 0)
                {
                    toolStripStatusLabel1.Text = "Copy: " + index;
                }
            }
            catch { }

            // Check marks are cleared whether or not the copy worked.
            foreach (ListViewItem item in listView1.Items)
            {
                item.Checked = false;
            }
            
        }

        /// <summary>
        /// Enables the Others items only when rows exist, and the copy-folder submenu also needs at
        /// least one copy rule.
        /// </summary>
        private void othersMainMenu_DropDownOpening(object sender, EventArgs e)
        {
            if (listView1.Items.Count == 0)
            {
                copyCurrentViewMainMenu.Enabled = false;
                refreshMainMenu.Enabled = false;
                infoTypeMainMenu.Enabled = false;
                copyFoldersMainMenu.Enabled = false;
            }
            else
            {
                copyCurrentViewMainMenu.Enabled = true;
                refreshMainMenu.Enabled = true;
                infoTypeMainMenu.Enabled = true;
                // The copy-folders submenu depends on the rule list, not on the rows.
                copyFoldersMainMenu.Enabled = (Properties.Settings.Default.copyFileName.Count > 0);
            }

            // The check mark shows the stored automatic-copy setting each time the menu opens.
            startAfterDownloadMainMenu.Checked = Properties.Settings.Default.autoStartCopy;
        }

        /// <summary>
        /// Enables the Select items for the current state: select and deselect need rows, and the
        /// rest need at least one checked row.
        /// </summary>
        private void selectMainMenu_DropDownOpening(object sender, EventArgs e)
        {
            bool flag = (listView1.Items.Count > 0);
            selectAllMainMenu.Enabled = flag;
            deselectAllMainMenu.Enabled = flag;

            // Enable, Disable, Copy, Delete and Download all work on checked rows, so none of them
            // is enabled without one.
            flag = (listView1.CheckedItems.Count > 0);
            enableSelectedMainMenu.Enabled = flag;
            disableSelectedMainMenu.Enabled = flag;
            copyItemInfoMainMenu.Enabled = flag;
            deleteSelectedMainMenu.Enabled = flag;
            downloadSelectedMainMenu.Enabled = flag;
        }

        /// <summary>
        /// Opens the web page for the clicked tool. The first URL serves as the default for the ISO
        /// tool item, which has no branch of its own.
        /// </summary>
        private void toolsMainMenu_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                string url = "https://www.utility-hub.example/index.php/windows-10-iso-download-tool";
                // Items are told apart by Name, which stays fixed while their Text does not.
                if (e.ClickedItem.Name == integrityDownloaderMainMenu.Name)
                {
                    url = "https://www.utility-hub.example/index.php/integrity-downloader";
                }
                else if (e.ClickedItem.Name == firefoxDownloadMainMenu.Name)
                {
                    url = "https://www.utility-hub.example/index.php/firefox-download-tool";
                }
                else if (e.ClickedItem.Name == windowsKeyMainMenu.Name)
                {
                    url = "https://www.utility-hub.example/index.php/windows-key-viewer";
                }
                else if (e.ClickedItem.Name == uRLBlockerMainMenu.Name)
                {
                    url = "https://www.utility-hub.example/index.php/url-blocker";
                }
                else if (e.ClickedItem.Name == netGraphMainMenu.Name)
                {
                    url = "https://www.utility-hub.example/index.php/netgraph";
                }
                else if (e.ClickedItem.Name == win10AllSettingsMainMenu.Name)
                {
                    url = "https://www.utility-hub.example/index.php/win10-all-settings";
                }
                else if (e.ClickedItem.Name == startEverywhereMainMenu.Name)
                {
                    url = "https://www.utility-hub.example/index.php/start-everywhere";
                }

                Process.Start(url);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName + " - Error");
            }
        }

        /// <summary>
        /// Opens a web page for the clicked About item. Items other than the two tested below get
        /// the project page.
        /// </summary>
        private void aboutMainMenu_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            string url = "https://www.utility-hub.example/index.php/uptodate-downloader";
            // Items are matched by Text here. Project and Version get their texts at load time,
            // and neither is tested.
            if (e.ClickedItem.Text == calvoDexMainMenu.Text)
            {
                url = "https://www.utility-hub.example";
            }
            else if (e.ClickedItem.Text == donationMainMenu.Text)
            {
                url = "https://www.utility-hub.example/index.php/about";
            }

            try
            {
                Process.Start(url);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName + " - Error");
            }
        }

        /// <summary>
        /// Managed layout of the shell's execute-info structure. Fields must stay in this order
        /// with sequential layout and auto charset, so strings marshal as the platform's native
        /// text.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        public struct SHELLEXECUTEINFO
        {
            /// <summary>
            /// Must be set to the structure's marshalled size before the call. ShowFileProperties
            /// does this with Marshal.SizeOf.
            /// </summary>
            public int cbSize;
            public uint fMask;
            public IntPtr hwnd;
            [MarshalAs(UnmanagedType.LPTStr)] public string lpVerb;
            [MarshalAs(UnmanagedType.LPTStr)] public string lpFile;
            [MarshalAs(UnmanagedType.LPTStr)] public string lpParameters;
            [MarshalAs(UnmanagedType.LPTStr)] public string lpDirectory;
            public int nShow;
            public IntPtr hInstApp;
            public IntPtr lpIDList;
            [MarshalAs(UnmanagedType.LPTStr)] public string lpClass;
            public IntPtr hkeyClass;
            public uint dwHotKey;
            public IntPtr hIcon;
            public IntPtr hProcess;
        }


        /// <summary>
        /// Normal show command for the dialog window.
        /// </summary>
        private const int SW_SHOW = 5;
        /// <summary>
        /// Mask value 12 lets the "properties" verb work on a file path, which opens the shell's
        /// property sheet.
        /// </summary>
        private const uint SEE_MASK_INVOKEIDLIST = 12;
        /// <summary>
        /// Imported from shell32 with auto charset, matching the structure's attribute.
        /// </summary>
        [DllImport("shell32.dll", CharSet = CharSet.Auto)]
        private static extern bool ShellExecuteEx(ref SHELLEXECUTEINFO lpExecInfo);


        /// <summary>
        /// Shows the shell property sheet for the selected row's file when it exists. Errors are
        /// swallowed.
        /// </summary>
        private void filePropertiesCtxMenu_Click(object sender, EventArgs e)
        {
            try
            {
                // Path.Combine is used here, while getFullFileName joins with a fixed backslash.
                // Both give the same path for a plain file name.
                string fileName = System.IO.Path.Combine(Global.dlFolder, listView1.SelectedItems[0].SubItems[0].Text);
                if (System.IO.File.Exists(fileName))
                {
                    ShowFileProperties(fileName);
                }
            }
            catch { }
        }

        /// <summary>
        /// Fills the execute-info structure with the "properties" verb and returns the shell's
        /// result. The window opens on its own, so this returns without waiting for it.
        /// </summary>
        public static bool ShowFileProperties(string Filename)
        {
            SHELLEXECUTEINFO info = new SHELLEXECUTEINFO();
            // The size must be measured after the structure exists and before the call, as the
            // shell checks it.
            info.cbSize = Marshal.SizeOf(info);
            info.lpVerb = "properties";
            info.lpFile = Filename;
            info.nShow = SW_SHOW;
            // Without this mask the "properties" verb would not open the dialog.
            info.fMask = SEE_MASK_INVOKEIDLIST;
            return ShellExecuteEx(ref info);
        }

        /// <summary>
        /// Flips the stored theme flag and reapplies colors, dark list adjustments and row shading.
        /// The flag is saved with the other settings at close.
        /// </summary>
        private void changeThemeMainMenu_Click(object sender, EventArgs e)
        {
            Properties.Settings.Default.darkTheme = !Properties.Settings.Default.darkTheme;
            setTheme();
            setDarkListView();
            alternateRows();
            Refresh();
        }

        private void tsbChangeTheme_Click(object sender, EventArgs e)
        {
            changeThemeMainMenu.PerformClick();
        }

        /// <summary>
        /// Clears the focus mark from all rows each time the window is activated. Any error is
        /// ignored.
        /// </summary>
        private void Form1_Activated(object sender, EventArgs e)
        {
            try
            {
                foreach (ListViewItem item in listView1.Items)
                {
                    item.Focused = false;
                }
            }
            catch { }
        }

        /// <summary>
        /// Reapplies the dark list adjustments after a resize, since column layout can change.
        /// </summary>
        private void Form1_ResizeEnd(object sender, EventArgs e)
        {
            setDarkListView();
        }

        /// <summary>
        /// Opens the download folder in the shell. A missing folder shows the error message.
        /// </summary>
        private void tsbOpenFolder_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start(Global.dlFolder);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName + " - Error");
            }
        }

        /// <summary>
        /// Opens the copy-rule dialog for the file name stored in the menu Tag by
        /// contextMenuStrip1_Opening, then rebuilds the rows so a copy-folder info column shows the
        /// change.
        /// </summary>
        private void addEditCopyItemMenu_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog gets the file name through its constructor, and the using block
                // disposes it after it closes.
                using (var frm = new FormAddEditCopy(((ToolStripMenuItem)sender).Tag.ToString()))
                {
                    frm.ShowDialog();
                }
                listViewOut();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName + " - Error");
            }
        }

        /// <summary>
        /// Only flips the setting. The check mark shows the new state the next time the Others menu
        /// opens.
        /// </summary>
        private void startAfterDownloadMainMenu_Click(object sender, EventArgs e)
        {
            Properties.Settings.Default.autoStartCopy = !Properties.Settings.Default.autoStartCopy;
        }

        /// <summary>
        /// After confirmation, empties both parallel rule collections together so they stay the
        /// same length.
        /// </summary>
        private void deleteCopyFoldersMainMenu_Click(object sender, EventArgs e)
        {
            if (!FormSettings.areYouSure("Remove all copy folders")) { return; }
            Properties.Settings.Default.copyFileName.Clear();
            Properties.Settings.Default.copyFolder.Clear();
            listViewOut();
        }

        /// <summary>
        /// Opens every stored folder, including repeats when several files share one. Failures are
        /// ignored one by one.
        /// </summary>
        private void openCopyFoldersMainMenu_Click(object sender, EventArgs e)
        {
            foreach (var item in Properties.Settings.Default.copyFolder)
            {
                try
                {
                    Process.Start(item);
                }
                catch { }
            }
        }

        /// <summary>
        /// Rebuilds the folder items under the separator each time the submenu opens. Each distinct
        /// folder gets an item that opens it.
        /// </summary>
        private void copyFoldersMainMenu_DropDownOpening(object sender, EventArgs e)
        {
            List<string> copyFolders = new List<string>();
            // Duplicates are removed in first-seen order, so the count matches the items added
            // below.
            foreach (var item in Properties.Settings.Default.copyFolder)
            {
                if (!copyFolders.Contains(item))
                {
                    copyFolders.Add(item);
                }
            }
            var count = copyFolders.Count;

            // The count in brackets is the number of distinct folders, not of rules.
            openCopyFoldersMainMenu.Text = "Open Copy Folders [" + count + "]";

            //clear
            for (int i = copyFoldersMainMenu.DropDownItems.Count - 1; i > 0 ; i--)
            {
                // Removes items from the end back to the separator, so the fixed items above it
                // stay and no old folder items are left over.
                try
                {
                    if (copyFoldersMainMenu.DropDownItems[i] is ToolStripSeparator)
                    {
                        break;
                    }
                    else
                    {
                        copyFoldersMainMenu.DropDownItems.RemoveAt(i);
                    }
                }
                catch { }
            }

            // Each new item holds its full path in Tag, while the text is cut to 40 characters by
            // textShort.
            foreach (var item in copyFolders)
            {
                try
                {
                    ToolStripMenuItem toolStripItem = new ToolStripMenuItem();
                    toolStripItem.Text = textShort(item, 40);
                    toolStripItem.Tag = item;
                    toolStripItem.Click += copyFoldersMainMenu_Click;

                    try
                    {
                        // The disc is chosen by the item count before adding. With five fixed
                        // entries, the first folder gets 5 % 9 = 5, Coral, and the next gets 6,
                        // Goldenrod.
                        var cidx = copyFoldersMainMenu.DropDownItems.Count;
                        cidx = cidx % circleImageList.Count;
                        toolStripItem.Image = circleImageList[cidx];
                    }
                    catch { }

                    copyFoldersMainMenu.DropDownItems.Add(toolStripItem);
                }
                catch { }
            }
        }

        /// <summary>
        /// Opens the folder stored in the clicked item's Tag. An error is shown as a message.
        /// </summary>
        private void copyFoldersMainMenu_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start(((ToolStripMenuItem)sender).Tag.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName + " - Error");
            }
        }       
    }
}
