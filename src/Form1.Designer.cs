namespace uptodatedl
{
    partial class Form1
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
                // Out of statusStrip1 after a run, so nothing else disposes it.
                toolStripProgressBar1.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.addMainMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.selectMainMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.selectAllMainMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.deselectAllMainMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.enableSelectedMainMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.disableSelectedMainMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.copyItemInfoMainMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteSelectedMainMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.downloadSelectedMainMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.startStopMainMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.othersMainMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.infoTypeMainMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.copyCurrentViewMainMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.copyFoldersMainMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.startCopyFilesMainMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.startAfterDownloadMainMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteCopyFoldersMainMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.openCopyFoldersMainMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.changeThemeMainMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.refreshMainMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.exitMainMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.settingsMainMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsMainMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.windows10ISOMainMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.windowsKeyMainMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.win10AllSettingsMainMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.uRLBlockerMainMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.startEverywhereMainMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.integrityDownloaderMainMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.firefoxDownloadMainMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.netGraphMainMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutMainMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.projectMainMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.versionMainMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.calvoDexMainMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.donationMainMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.listView1 = new System.Windows.Forms.ListView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.fileNameCtxMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.fileNameOrigCtxMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.downloadUrlCtxMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.redirectUrlCtxMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.RefererCtxMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.fileDateCtxMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.fileSizeCtxMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.hashCtxMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.filePropertiesCtxMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.virusTotalCtxMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.runCtxMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.copyItemInfoCtxMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.disableItemCtxMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.addEditBookmarkCtxMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.checkBookmarkCtxMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.startBookmarkCtxMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.addEditCopyItemMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbStartStop = new System.Windows.Forms.ToolStripButton();
            this.tsbAddNewItem = new System.Windows.Forms.ToolStripButton();
            this.tsbInvertSelection = new System.Windows.Forms.ToolStripButton();
            this.tsbEnableSelected = new System.Windows.Forms.ToolStripButton();
            this.tsbDisableSelected = new System.Windows.Forms.ToolStripButton();
            this.tsbSettings = new System.Windows.Forms.ToolStripButton();
            this.tsbRefresh = new System.Windows.Forms.ToolStripButton();
            this.tsbOpenFolder = new System.Windows.Forms.ToolStripButton();
            this.tsbInfo = new System.Windows.Forms.ToolStripButton();
            this.tsbChangeTheme = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addMainMenu,
            this.selectMainMenu,
            this.startStopMainMenu,
            this.othersMainMenu,
            this.settingsMainMenu,
            this.toolsMainMenu,
            this.aboutMainMenu});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(570, 29);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // addMainMenu
            // 
            this.addMainMenu.Name = "addMainMenu";
            this.addMainMenu.Size = new System.Drawing.Size(53, 25);
            this.addMainMenu.Text = "Add";
            this.addMainMenu.Click += new System.EventHandler(this.addMainMenu_Click);
            // 
            // selectMainMenu
            // 
            this.selectMainMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.selectAllMainMenu,
            this.deselectAllMainMenu,
            this.toolStripSeparator5,
            this.enableSelectedMainMenu,
            this.disableSelectedMainMenu,
            this.toolStripSeparator6,
            this.copyItemInfoMainMenu,
            this.deleteSelectedMainMenu,
            this.downloadSelectedMainMenu});
            this.selectMainMenu.Name = "selectMainMenu";
            this.selectMainMenu.Size = new System.Drawing.Size(68, 25);
            this.selectMainMenu.Text = "Select";
            this.selectMainMenu.DropDownOpening += new System.EventHandler(this.selectMainMenu_DropDownOpening);
            // 
            // selectAllMainMenu
            // 
            this.selectAllMainMenu.Image = global::uptodatedl.Properties.Resources.selectall;
            this.selectAllMainMenu.ImageTransparentColor = System.Drawing.Color.White;
            this.selectAllMainMenu.Name = "selectAllMainMenu";
            this.selectAllMainMenu.Size = new System.Drawing.Size(193, 26);
            this.selectAllMainMenu.Text = "Select All";
            this.selectAllMainMenu.Click += new System.EventHandler(this.selectAllMainMenu_Click);
            // 
            // deselectAllMainMenu
            // 
            this.deselectAllMainMenu.Image = global::uptodatedl.Properties.Resources.deselectall;
            this.deselectAllMainMenu.ImageTransparentColor = System.Drawing.Color.White;
            this.deselectAllMainMenu.Name = "deselectAllMainMenu";
            this.deselectAllMainMenu.Size = new System.Drawing.Size(193, 26);
            this.deselectAllMainMenu.Text = "Deselect All";
            this.deselectAllMainMenu.Click += new System.EventHandler(this.deselectAllMainMenu_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(190, 6);
            // 
            // enableSelectedMainMenu
            // 
            this.enableSelectedMainMenu.Image = global::uptodatedl.Properties.Resources.green;
            this.enableSelectedMainMenu.ImageTransparentColor = System.Drawing.Color.White;
            this.enableSelectedMainMenu.Name = "enableSelectedMainMenu";
            this.enableSelectedMainMenu.Size = new System.Drawing.Size(193, 26);
            this.enableSelectedMainMenu.Text = "Enable";
            this.enableSelectedMainMenu.Click += new System.EventHandler(this.enableSelectedMainMenu_Click);
            // 
            // disableSelectedMainMenu
            // 
            this.disableSelectedMainMenu.Image = global::uptodatedl.Properties.Resources.red;
            this.disableSelectedMainMenu.ImageTransparentColor = System.Drawing.Color.White;
            this.disableSelectedMainMenu.Name = "disableSelectedMainMenu";
            this.disableSelectedMainMenu.Size = new System.Drawing.Size(193, 26);
            this.disableSelectedMainMenu.Text = "Disable";
            this.disableSelectedMainMenu.Click += new System.EventHandler(this.disableSelectedMainMenu_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(190, 6);
            // 
            // copyItemInfoMainMenu
            // 
            this.copyItemInfoMainMenu.Image = global::uptodatedl.Properties.Resources.copy;
            this.copyItemInfoMainMenu.ImageTransparentColor = System.Drawing.Color.White;
            this.copyItemInfoMainMenu.Name = "copyItemInfoMainMenu";
            this.copyItemInfoMainMenu.Size = new System.Drawing.Size(193, 26);
            this.copyItemInfoMainMenu.Text = "Copy Item Info";
            this.copyItemInfoMainMenu.Click += new System.EventHandler(this.copyItemInfoMainMenu_Click);
            // 
            // deleteSelectedMainMenu
            // 
            this.deleteSelectedMainMenu.Image = global::uptodatedl.Properties.Resources.delete;
            this.deleteSelectedMainMenu.ImageTransparentColor = System.Drawing.Color.White;
            this.deleteSelectedMainMenu.Name = "deleteSelectedMainMenu";
            this.deleteSelectedMainMenu.Size = new System.Drawing.Size(193, 26);
            this.deleteSelectedMainMenu.Text = "Delete";
            this.deleteSelectedMainMenu.Click += new System.EventHandler(this.deleteSelectedMainMenu_Click);
            // 
            // downloadSelectedMainMenu
            // 
            this.downloadSelectedMainMenu.Image = global::uptodatedl.Properties.Resources.download;
            this.downloadSelectedMainMenu.ImageTransparentColor = System.Drawing.Color.White;
            this.downloadSelectedMainMenu.Name = "downloadSelectedMainMenu";
            this.downloadSelectedMainMenu.Size = new System.Drawing.Size(193, 26);
            this.downloadSelectedMainMenu.Text = "Download";
            this.downloadSelectedMainMenu.Click += new System.EventHandler(this.downloadSelectedMainMenu_Click);
            // 
            // startStopMainMenu
            // 
            this.startStopMainMenu.Name = "startStopMainMenu";
            this.startStopMainMenu.Size = new System.Drawing.Size(100, 25);
            this.startStopMainMenu.Text = "Start/Stop";
            this.startStopMainMenu.Click += new System.EventHandler(this.downloadSelectedMainMenu_Click);
            // 
            // othersMainMenu
            // 
            this.othersMainMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.infoTypeMainMenu,
            this.copyCurrentViewMainMenu,
            this.copyFoldersMainMenu,
            this.changeThemeMainMenu,
            this.refreshMainMenu,
            this.exitMainMenu});
            this.othersMainMenu.Name = "othersMainMenu";
            this.othersMainMenu.Size = new System.Drawing.Size(72, 25);
            this.othersMainMenu.Text = "Others";
            this.othersMainMenu.DropDownOpening += new System.EventHandler(this.othersMainMenu_DropDownOpening);
            // 
            // infoTypeMainMenu
            // 
            this.infoTypeMainMenu.Image = global::uptodatedl.Properties.Resources.type;
            this.infoTypeMainMenu.ImageTransparentColor = System.Drawing.Color.White;
            this.infoTypeMainMenu.Name = "infoTypeMainMenu";
            this.infoTypeMainMenu.Size = new System.Drawing.Size(222, 26);
            this.infoTypeMainMenu.Text = "Info Type";
            this.infoTypeMainMenu.DropDownOpening += new System.EventHandler(this.infoTypeMainMenu_DropDownOpening);
            this.infoTypeMainMenu.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.infoTypeMainMenu_DropDownItemClicked);
            // 
            // copyCurrentViewMainMenu
            // 
            this.copyCurrentViewMainMenu.Image = global::uptodatedl.Properties.Resources.copy;
            this.copyCurrentViewMainMenu.ImageTransparentColor = System.Drawing.Color.White;
            this.copyCurrentViewMainMenu.Name = "copyCurrentViewMainMenu";
            this.copyCurrentViewMainMenu.Size = new System.Drawing.Size(222, 26);
            this.copyCurrentViewMainMenu.Text = "Copy Current View";
            this.copyCurrentViewMainMenu.Click += new System.EventHandler(this.copyCurrentViewMainMenu_Click);
            // 
            // copyFoldersMainMenu
            // 
            this.copyFoldersMainMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.startCopyFilesMainMenu,
            this.openCopyFoldersMainMenu,
            this.startAfterDownloadMainMenu,
            this.deleteCopyFoldersMainMenu,
            this.toolStripSeparator8});
            this.copyFoldersMainMenu.Image = global::uptodatedl.Properties.Resources.copyfolder;
            this.copyFoldersMainMenu.Name = "copyFoldersMainMenu";
            this.copyFoldersMainMenu.Size = new System.Drawing.Size(222, 26);
            this.copyFoldersMainMenu.Text = "Copy Folders";
            this.copyFoldersMainMenu.DropDownOpening += new System.EventHandler(this.copyFoldersMainMenu_DropDownOpening);
            // 
            // startCopyFilesMainMenu
            // 
            this.startCopyFilesMainMenu.Image = global::uptodatedl.Properties.Resources.arrow_bookmark;
            this.startCopyFilesMainMenu.Name = "startCopyFilesMainMenu";
            this.startCopyFilesMainMenu.Size = new System.Drawing.Size(241, 26);
            this.startCopyFilesMainMenu.Text = "Start Copy Files";
            this.startCopyFilesMainMenu.Click += new System.EventHandler(this.startCopyFilesMainMenu_Click);
            // 
            // startAfterDownloadMainMenu
            // 
            this.startAfterDownloadMainMenu.Name = "startAfterDownloadMainMenu";
            this.startAfterDownloadMainMenu.Size = new System.Drawing.Size(241, 26);
            this.startAfterDownloadMainMenu.Text = "Start After Download";
            this.startAfterDownloadMainMenu.Click += new System.EventHandler(this.startAfterDownloadMainMenu_Click);
            // 
            // deleteCopyFoldersMainMenu
            // 
            this.deleteCopyFoldersMainMenu.Image = global::uptodatedl.Properties.Resources.delete;
            this.deleteCopyFoldersMainMenu.Name = "deleteCopyFoldersMainMenu";
            this.deleteCopyFoldersMainMenu.Size = new System.Drawing.Size(244, 26);
            this.deleteCopyFoldersMainMenu.Text = "Remove Copy Folders";
            this.deleteCopyFoldersMainMenu.Click += new System.EventHandler(this.deleteCopyFoldersMainMenu_Click);
            // 
            // openCopyFoldersMainMenu
            // 
            this.openCopyFoldersMainMenu.Image = global::uptodatedl.Properties.Resources.openout;
            this.openCopyFoldersMainMenu.Name = "openCopyFoldersMainMenu";
            this.openCopyFoldersMainMenu.Size = new System.Drawing.Size(241, 26);
            this.openCopyFoldersMainMenu.Text = "Open Copy Folders";
            this.openCopyFoldersMainMenu.Click += new System.EventHandler(this.openCopyFoldersMainMenu_Click);
            // 
            // changeThemeMainMenu
            // 
            this.changeThemeMainMenu.Image = global::uptodatedl.Properties.Resources.darklight;
            this.changeThemeMainMenu.Name = "changeThemeMainMenu";
            this.changeThemeMainMenu.Size = new System.Drawing.Size(222, 26);
            this.changeThemeMainMenu.Text = "Change Theme";
            this.changeThemeMainMenu.Click += new System.EventHandler(this.changeThemeMainMenu_Click);
            // 
            // refreshMainMenu
            // 
            this.refreshMainMenu.Image = global::uptodatedl.Properties.Resources.refresh16;
            this.refreshMainMenu.ImageTransparentColor = System.Drawing.Color.White;
            this.refreshMainMenu.Name = "refreshMainMenu";
            this.refreshMainMenu.Size = new System.Drawing.Size(222, 26);
            this.refreshMainMenu.Text = "Refresh";
            this.refreshMainMenu.Click += new System.EventHandler(this.refreshMainMenu_Click);
            // 
            // exitMainMenu
            // 
            this.exitMainMenu.Image = global::uptodatedl.Properties.Resources.exit;
            this.exitMainMenu.ImageTransparentColor = System.Drawing.Color.White;
            this.exitMainMenu.Name = "exitMainMenu";
            this.exitMainMenu.Size = new System.Drawing.Size(222, 26);
            this.exitMainMenu.Text = "Exit";
            this.exitMainMenu.Click += new System.EventHandler(this.exitMainMenu_Click);
            // 
            // settingsMainMenu
            // 
            this.settingsMainMenu.Name = "settingsMainMenu";
            this.settingsMainMenu.Size = new System.Drawing.Size(84, 25);
            this.settingsMainMenu.Text = "Settings";
            this.settingsMainMenu.Click += new System.EventHandler(this.settingsMainMenu_Click);
            // 
            // toolsMainMenu
            // 
            this.toolsMainMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.windows10ISOMainMenu,
            this.windowsKeyMainMenu,
            this.win10AllSettingsMainMenu,
            this.uRLBlockerMainMenu,
            this.startEverywhereMainMenu,
            this.integrityDownloaderMainMenu,
            this.firefoxDownloadMainMenu,
            this.netGraphMainMenu});
            this.toolsMainMenu.Name = "toolsMainMenu";
            this.toolsMainMenu.Size = new System.Drawing.Size(62, 25);
            this.toolsMainMenu.Text = "Tools";
            this.toolsMainMenu.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolsMainMenu_DropDownItemClicked);
            // 
            // windows10ISOMainMenu
            // 
            this.windows10ISOMainMenu.Image = global::uptodatedl.Properties.Resources.win10dl;
            this.windows10ISOMainMenu.Name = "windows10ISOMainMenu";
            this.windows10ISOMainMenu.Size = new System.Drawing.Size(323, 26);
            this.windows10ISOMainMenu.Text = "Windows 10 ISO Download Tool";
            // 
            // windowsKeyMainMenu
            // 
            this.windowsKeyMainMenu.Image = global::uptodatedl.Properties.Resources.winkey;
            this.windowsKeyMainMenu.Name = "windowsKeyMainMenu";
            this.windowsKeyMainMenu.Size = new System.Drawing.Size(323, 26);
            this.windowsKeyMainMenu.Text = "Windows Key Viewer";
            // 
            // win10AllSettingsMainMenu
            // 
            this.win10AllSettingsMainMenu.Image = global::uptodatedl.Properties.Resources.win10settings;
            this.win10AllSettingsMainMenu.Name = "win10AllSettingsMainMenu";
            this.win10AllSettingsMainMenu.Size = new System.Drawing.Size(323, 26);
            this.win10AllSettingsMainMenu.Text = "Win10 All Settings";
            // 
            // uRLBlockerMainMenu
            // 
            this.uRLBlockerMainMenu.Image = global::uptodatedl.Properties.Resources.urlblocker;
            this.uRLBlockerMainMenu.Name = "uRLBlockerMainMenu";
            this.uRLBlockerMainMenu.Size = new System.Drawing.Size(323, 26);
            this.uRLBlockerMainMenu.Text = "URL Blocker";
            // 
            // startEverywhereMainMenu
            // 
            this.startEverywhereMainMenu.Image = global::uptodatedl.Properties.Resources.startevery;
            this.startEverywhereMainMenu.Name = "startEverywhereMainMenu";
            this.startEverywhereMainMenu.Size = new System.Drawing.Size(323, 26);
            this.startEverywhereMainMenu.Text = "Start Everywhere";
            // 
            // integrityDownloaderMainMenu
            // 
            this.integrityDownloaderMainMenu.Image = global::uptodatedl.Properties.Resources.integritydl;
            this.integrityDownloaderMainMenu.Name = "integrityDownloaderMainMenu";
            this.integrityDownloaderMainMenu.Size = new System.Drawing.Size(323, 26);
            this.integrityDownloaderMainMenu.Text = "Integrity Downloader";
            // 
            // firefoxDownloadMainMenu
            // 
            this.firefoxDownloadMainMenu.Image = global::uptodatedl.Properties.Resources.ffdt;
            this.firefoxDownloadMainMenu.Name = "firefoxDownloadMainMenu";
            this.firefoxDownloadMainMenu.Size = new System.Drawing.Size(323, 26);
            this.firefoxDownloadMainMenu.Text = "Firefox Download Tool";
            // 
            // netGraphMainMenu
            // 
            this.netGraphMainMenu.Image = global::uptodatedl.Properties.Resources.netgraph;
            this.netGraphMainMenu.Name = "netGraphMainMenu";
            this.netGraphMainMenu.Size = new System.Drawing.Size(323, 26);
            this.netGraphMainMenu.Text = "NetGraph";
            // 
            // aboutMainMenu
            // 
            this.aboutMainMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.projectMainMenu,
            this.versionMainMenu,
            this.calvoDexMainMenu,
            this.toolStripSeparator1,
            this.donationMainMenu});
            this.aboutMainMenu.ImageTransparentColor = System.Drawing.Color.White;
            this.aboutMainMenu.Name = "aboutMainMenu";
            this.aboutMainMenu.Size = new System.Drawing.Size(69, 25);
            this.aboutMainMenu.Text = "About";
            this.aboutMainMenu.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.aboutMainMenu_DropDownItemClicked);
            // 
            // projectMainMenu
            // 
            this.projectMainMenu.Image = global::uptodatedl.Properties.Resources.icon16png;
            this.projectMainMenu.ImageTransparentColor = System.Drawing.Color.White;
            this.projectMainMenu.Name = "projectMainMenu";
            this.projectMainMenu.Size = new System.Drawing.Size(186, 26);
            this.projectMainMenu.Text = "Project";
            // 
            // versionMainMenu
            // 
            this.versionMainMenu.Image = global::uptodatedl.Properties.Resources.version;
            this.versionMainMenu.ImageTransparentColor = System.Drawing.Color.White;
            this.versionMainMenu.Name = "versionMainMenu";
            this.versionMainMenu.Size = new System.Drawing.Size(186, 26);
            this.versionMainMenu.Text = "Version";
            // 
            // calvoDexMainMenu
            // 
            this.calvoDexMainMenu.Image = global::uptodatedl.Properties.Resources.home;
            this.calvoDexMainMenu.ImageTransparentColor = System.Drawing.Color.White;
            this.calvoDexMainMenu.Name = "calvoDexMainMenu";
            this.calvoDexMainMenu.Size = new System.Drawing.Size(186, 26);
            this.calvoDexMainMenu.Text = "CalvoDex.Info";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(183, 6);
            // 
            // donationMainMenu
            // 
            this.donationMainMenu.Image = global::uptodatedl.Properties.Resources.donate;
            this.donationMainMenu.Name = "donationMainMenu";
            this.donationMainMenu.Size = new System.Drawing.Size(186, 26);
            this.donationMainMenu.Text = "Donation";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripProgressBar1,
            this.toolStripStatusLabel1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 234);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(570, 26);
            this.statusStrip1.TabIndex = 1;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripProgressBar1
            // 
            this.toolStripProgressBar1.Name = "toolStripProgressBar1";
            this.toolStripProgressBar1.Size = new System.Drawing.Size(100, 20);
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(453, 21);
            this.toolStripStatusLabel1.Spring = true;
            this.toolStripStatusLabel1.Text = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // listView1
            // 
            this.listView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listView1.CheckBoxes = true;
            this.listView1.ContextMenuStrip = this.contextMenuStrip1;
            this.listView1.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listView1.HideSelection = false;
            this.listView1.Location = new System.Drawing.Point(0, 82);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(570, 152);
            this.listView1.TabIndex = 2;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.listView1_ItemChecked);
            this.listView1.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.listView1_ItemSelectionChanged);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileNameCtxMenu,
            this.fileNameOrigCtxMenu,
            this.downloadUrlCtxMenu,
            this.redirectUrlCtxMenu,
            this.RefererCtxMenu,
            this.toolStripSeparator2,
            this.fileDateCtxMenu,
            this.fileSizeCtxMenu,
            this.hashCtxMenu,
            this.filePropertiesCtxMenu,
            this.toolStripSeparator3,
            this.virusTotalCtxMenu,
            this.runCtxMenu,
            this.copyItemInfoCtxMenu,
            this.disableItemCtxMenu,
            this.toolStripSeparator4,
            this.addEditBookmarkCtxMenu,
            this.checkBookmarkCtxMenu,
            this.startBookmarkCtxMenu,
            this.toolStripSeparator7,
            this.addEditCopyItemMenu});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(231, 470);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // fileNameCtxMenu
            // 
            this.fileNameCtxMenu.Image = global::uptodatedl.Properties.Resources.filename;
            this.fileNameCtxMenu.ImageTransparentColor = System.Drawing.Color.White;
            this.fileNameCtxMenu.Name = "fileNameCtxMenu";
            this.fileNameCtxMenu.Size = new System.Drawing.Size(230, 26);
            this.fileNameCtxMenu.Text = "FileName";
            // 
            // fileNameOrigCtxMenu
            // 
            this.fileNameOrigCtxMenu.Image = global::uptodatedl.Properties.Resources.filename;
            this.fileNameOrigCtxMenu.ImageTransparentColor = System.Drawing.Color.White;
            this.fileNameOrigCtxMenu.Name = "fileNameOrigCtxMenu";
            this.fileNameOrigCtxMenu.Size = new System.Drawing.Size(230, 26);
            this.fileNameOrigCtxMenu.Text = "FileNameOrig";
            // 
            // downloadUrlCtxMenu
            // 
            this.downloadUrlCtxMenu.Image = global::uptodatedl.Properties.Resources.url;
            this.downloadUrlCtxMenu.ImageTransparentColor = System.Drawing.Color.White;
            this.downloadUrlCtxMenu.Name = "downloadUrlCtxMenu";
            this.downloadUrlCtxMenu.Size = new System.Drawing.Size(230, 26);
            this.downloadUrlCtxMenu.Text = "Download URL";
            // 
            // redirectUrlCtxMenu
            // 
            this.redirectUrlCtxMenu.Image = global::uptodatedl.Properties.Resources.url;
            this.redirectUrlCtxMenu.ImageTransparentColor = System.Drawing.Color.White;
            this.redirectUrlCtxMenu.Name = "redirectUrlCtxMenu";
            this.redirectUrlCtxMenu.Size = new System.Drawing.Size(230, 26);
            this.redirectUrlCtxMenu.Text = "Redirect URL";
            // 
            // RefererCtxMenu
            // 
            this.RefererCtxMenu.Image = global::uptodatedl.Properties.Resources.referer;
            this.RefererCtxMenu.ImageTransparentColor = System.Drawing.Color.White;
            this.RefererCtxMenu.Name = "RefererCtxMenu";
            this.RefererCtxMenu.Size = new System.Drawing.Size(230, 26);
            this.RefererCtxMenu.Text = "Referer";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(227, 6);
            // 
            // fileDateCtxMenu
            // 
            this.fileDateCtxMenu.Image = global::uptodatedl.Properties.Resources.time;
            this.fileDateCtxMenu.ImageTransparentColor = System.Drawing.Color.White;
            this.fileDateCtxMenu.Name = "fileDateCtxMenu";
            this.fileDateCtxMenu.Size = new System.Drawing.Size(230, 26);
            this.fileDateCtxMenu.Text = "File Date";
            // 
            // fileSizeCtxMenu
            // 
            this.fileSizeCtxMenu.Image = global::uptodatedl.Properties.Resources.filename;
            this.fileSizeCtxMenu.ImageTransparentColor = System.Drawing.Color.White;
            this.fileSizeCtxMenu.Name = "fileSizeCtxMenu";
            this.fileSizeCtxMenu.Size = new System.Drawing.Size(230, 26);
            this.fileSizeCtxMenu.Text = "File Size";
            // 
            // hashCtxMenu
            // 
            this.hashCtxMenu.Image = global::uptodatedl.Properties.Resources.hash;
            this.hashCtxMenu.ImageTransparentColor = System.Drawing.Color.White;
            this.hashCtxMenu.Name = "hashCtxMenu";
            this.hashCtxMenu.Size = new System.Drawing.Size(230, 26);
            this.hashCtxMenu.Text = "Hash";
            // 
            // filePropertiesCtxMenu
            // 
            this.filePropertiesCtxMenu.Image = global::uptodatedl.Properties.Resources.info;
            this.filePropertiesCtxMenu.Name = "filePropertiesCtxMenu";
            this.filePropertiesCtxMenu.Size = new System.Drawing.Size(230, 26);
            this.filePropertiesCtxMenu.Text = "File Properties";
            this.filePropertiesCtxMenu.Click += new System.EventHandler(this.filePropertiesCtxMenu_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(227, 6);
            // 
            // virusTotalCtxMenu
            // 
            this.virusTotalCtxMenu.Image = global::uptodatedl.Properties.Resources.virus;
            this.virusTotalCtxMenu.ImageTransparentColor = System.Drawing.Color.White;
            this.virusTotalCtxMenu.Name = "virusTotalCtxMenu";
            this.virusTotalCtxMenu.Size = new System.Drawing.Size(230, 26);
            this.virusTotalCtxMenu.Text = "VirusTotal";
            this.virusTotalCtxMenu.Click += new System.EventHandler(this.virusTotalCtxMenu_Click);
            // 
            // runCtxMenu
            // 
            this.runCtxMenu.Image = global::uptodatedl.Properties.Resources.run;
            this.runCtxMenu.ImageTransparentColor = System.Drawing.Color.White;
            this.runCtxMenu.Name = "runCtxMenu";
            this.runCtxMenu.Size = new System.Drawing.Size(230, 26);
            this.runCtxMenu.Text = "Run";
            this.runCtxMenu.Click += new System.EventHandler(this.runCtxMenu_Click);
            // 
            // copyItemInfoCtxMenu
            // 
            this.copyItemInfoCtxMenu.Image = global::uptodatedl.Properties.Resources.copy;
            this.copyItemInfoCtxMenu.ImageTransparentColor = System.Drawing.Color.White;
            this.copyItemInfoCtxMenu.Name = "copyItemInfoCtxMenu";
            this.copyItemInfoCtxMenu.Size = new System.Drawing.Size(230, 26);
            this.copyItemInfoCtxMenu.Text = "Copy Item Info";
            this.copyItemInfoCtxMenu.Click += new System.EventHandler(this.copyItemInfoCtxMenu_Click);
            // 
            // disableItemCtxMenu
            // 
            this.disableItemCtxMenu.Name = "disableItemCtxMenu";
            this.disableItemCtxMenu.Size = new System.Drawing.Size(230, 26);
            this.disableItemCtxMenu.Text = "Disable Item";
            this.disableItemCtxMenu.Click += new System.EventHandler(this.disableItemCtxMenu_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(227, 6);
            // 
            // addEditBookmarkCtxMenu
            // 
            this.addEditBookmarkCtxMenu.Image = global::uptodatedl.Properties.Resources.bookmark;
            this.addEditBookmarkCtxMenu.ImageTransparentColor = System.Drawing.Color.White;
            this.addEditBookmarkCtxMenu.Name = "addEditBookmarkCtxMenu";
            this.addEditBookmarkCtxMenu.Size = new System.Drawing.Size(230, 26);
            this.addEditBookmarkCtxMenu.Text = "Add/Edit Bookmark";
            this.addEditBookmarkCtxMenu.Click += new System.EventHandler(this.addEditBookmarkCtxMenu_Click);
            // 
            // checkBookmarkCtxMenu
            // 
            this.checkBookmarkCtxMenu.Name = "checkBookmarkCtxMenu";
            this.checkBookmarkCtxMenu.Size = new System.Drawing.Size(230, 26);
            this.checkBookmarkCtxMenu.Text = "Check Bookmark";
            this.checkBookmarkCtxMenu.Click += new System.EventHandler(this.checkBookmarkCtxMenu_Click);
            // 
            // startBookmarkCtxMenu
            // 
            this.startBookmarkCtxMenu.Image = global::uptodatedl.Properties.Resources.arrow_bookmark;
            this.startBookmarkCtxMenu.ImageTransparentColor = System.Drawing.Color.White;
            this.startBookmarkCtxMenu.Name = "startBookmarkCtxMenu";
            this.startBookmarkCtxMenu.Size = new System.Drawing.Size(230, 26);
            this.startBookmarkCtxMenu.Text = "Start Bookmark";
            this.startBookmarkCtxMenu.Click += new System.EventHandler(this.startBookmarkCtxMenu_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(227, 6);
            // 
            // addEditCopyItemMenu
            // 
            this.addEditCopyItemMenu.Image = global::uptodatedl.Properties.Resources.copyfolder;
            this.addEditCopyItemMenu.Name = "addEditCopyItemMenu";
            this.addEditCopyItemMenu.Size = new System.Drawing.Size(230, 26);
            this.addEditCopyItemMenu.Text = "Add/Edit Copy Item";
            this.addEditCopyItemMenu.Click += new System.EventHandler(this.addEditCopyItemMenu_Click);
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.TransparentColor = System.Drawing.Color.White;
            // 
            // timer1
            // 
            this.timer1.Interval = 200;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // toolStrip1
            // 
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(40, 40);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbStartStop,
            this.tsbAddNewItem,
            this.tsbInvertSelection,
            this.tsbEnableSelected,
            this.tsbDisableSelected,
            this.tsbSettings,
            this.tsbRefresh,
            this.tsbOpenFolder,
            this.tsbInfo,
            this.tsbChangeTheme});
            this.toolStrip1.Location = new System.Drawing.Point(0, 29);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Padding = new System.Windows.Forms.Padding(5, 2, 5, 0);
            this.toolStrip1.Size = new System.Drawing.Size(570, 50);
            this.toolStrip1.TabIndex = 3;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbStartStop
            // 
            this.tsbStartStop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbStartStop.Image = global::uptodatedl.Properties.Resources.start48;
            this.tsbStartStop.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbStartStop.Margin = new System.Windows.Forms.Padding(3, 1, 0, 2);
            this.tsbStartStop.Name = "tsbStartStop";
            this.tsbStartStop.Size = new System.Drawing.Size(44, 45);
            this.tsbStartStop.Text = "Start/Stop";
            this.tsbStartStop.Click += new System.EventHandler(this.tsbStartStop_Click);
            // 
            // tsbAddNewItem
            // 
            this.tsbAddNewItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbAddNewItem.Image = global::uptodatedl.Properties.Resources.add48;
            this.tsbAddNewItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAddNewItem.Margin = new System.Windows.Forms.Padding(3, 1, 0, 2);
            this.tsbAddNewItem.Name = "tsbAddNewItem";
            this.tsbAddNewItem.Size = new System.Drawing.Size(44, 45);
            this.tsbAddNewItem.Text = "Add New Item";
            this.tsbAddNewItem.Click += new System.EventHandler(this.tsbAddNewItem_Click);
            // 
            // tsbInvertSelection
            // 
            this.tsbInvertSelection.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbInvertSelection.Image = global::uptodatedl.Properties.Resources.invert48;
            this.tsbInvertSelection.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbInvertSelection.Margin = new System.Windows.Forms.Padding(3, 1, 0, 2);
            this.tsbInvertSelection.Name = "tsbInvertSelection";
            this.tsbInvertSelection.Size = new System.Drawing.Size(44, 45);
            this.tsbInvertSelection.Text = "Invert Selection";
            this.tsbInvertSelection.Click += new System.EventHandler(this.tsbInvertSelection_Click);
            // 
            // tsbEnableSelected
            // 
            this.tsbEnableSelected.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbEnableSelected.Image = global::uptodatedl.Properties.Resources.enable48;
            this.tsbEnableSelected.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbEnableSelected.Margin = new System.Windows.Forms.Padding(3, 1, 0, 2);
            this.tsbEnableSelected.Name = "tsbEnableSelected";
            this.tsbEnableSelected.Size = new System.Drawing.Size(44, 45);
            this.tsbEnableSelected.Text = "Enable Selected";
            this.tsbEnableSelected.Click += new System.EventHandler(this.tsbEnableSelected_Click);
            // 
            // tsbDisableSelected
            // 
            this.tsbDisableSelected.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbDisableSelected.Image = global::uptodatedl.Properties.Resources.disable48;
            this.tsbDisableSelected.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDisableSelected.Margin = new System.Windows.Forms.Padding(3, 1, 0, 2);
            this.tsbDisableSelected.Name = "tsbDisableSelected";
            this.tsbDisableSelected.Size = new System.Drawing.Size(44, 45);
            this.tsbDisableSelected.Text = "Disable Selected";
            this.tsbDisableSelected.Click += new System.EventHandler(this.tsbDisableSelected_Click);
            // 
            // tsbSettings
            // 
            this.tsbSettings.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbSettings.Image = global::uptodatedl.Properties.Resources.settings48;
            this.tsbSettings.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSettings.Margin = new System.Windows.Forms.Padding(3, 1, 0, 2);
            this.tsbSettings.Name = "tsbSettings";
            this.tsbSettings.Size = new System.Drawing.Size(44, 45);
            this.tsbSettings.Text = "Settings";
            this.tsbSettings.Click += new System.EventHandler(this.tsbSettings_Click);
            // 
            // tsbRefresh
            // 
            this.tsbRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbRefresh.Image = global::uptodatedl.Properties.Resources.refresh48;
            this.tsbRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbRefresh.Margin = new System.Windows.Forms.Padding(3, 1, 0, 2);
            this.tsbRefresh.Name = "tsbRefresh";
            this.tsbRefresh.Size = new System.Drawing.Size(44, 45);
            this.tsbRefresh.Text = "Refresh";
            this.tsbRefresh.Click += new System.EventHandler(this.tsbRefresh_Click);
            // 
            // tsbOpenFolder
            // 
            this.tsbOpenFolder.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbOpenFolder.Image = global::uptodatedl.Properties.Resources.open48;
            this.tsbOpenFolder.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbOpenFolder.Margin = new System.Windows.Forms.Padding(3, 1, 0, 2);
            this.tsbOpenFolder.Name = "tsbOpenFolder";
            this.tsbOpenFolder.Size = new System.Drawing.Size(44, 45);
            this.tsbOpenFolder.Text = "Open Folder";
            this.tsbOpenFolder.Click += new System.EventHandler(this.tsbOpenFolder_Click);
            // 
            // tsbInfo
            // 
            this.tsbInfo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbInfo.Image = global::uptodatedl.Properties.Resources.info48;
            this.tsbInfo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbInfo.Margin = new System.Windows.Forms.Padding(3, 1, 0, 2);
            this.tsbInfo.Name = "tsbInfo";
            this.tsbInfo.Size = new System.Drawing.Size(44, 45);
            this.tsbInfo.Text = "Info";
            this.tsbInfo.Click += new System.EventHandler(this.tsbInfo_Click);
            // 
            // tsbChangeTheme
            // 
            this.tsbChangeTheme.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbChangeTheme.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbChangeTheme.Image = global::uptodatedl.Properties.Resources.darklight48;
            this.tsbChangeTheme.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbChangeTheme.Name = "tsbChangeTheme";
            this.tsbChangeTheme.Size = new System.Drawing.Size(44, 45);
            this.tsbChangeTheme.Text = "Change Theme";
            this.tsbChangeTheme.Click += new System.EventHandler(this.tsbChangeTheme_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(238, 6);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(570, 260);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form1";
            this.Text = "Form1";
            this.Activated += new System.EventHandler(this.Form1_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.Shown += new System.EventHandler(this.Form1_Shown);
            this.ResizeEnd += new System.EventHandler(this.Form1_ResizeEnd);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.ToolStripMenuItem addMainMenu;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileNameCtxMenu;
        private System.Windows.Forms.ToolStripMenuItem RefererCtxMenu;
        private System.Windows.Forms.ToolStripMenuItem downloadUrlCtxMenu;
        private System.Windows.Forms.ToolStripMenuItem redirectUrlCtxMenu;
        private System.Windows.Forms.ToolStripMenuItem settingsMainMenu;
        private System.Windows.Forms.ToolStripMenuItem disableItemCtxMenu;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ToolStripMenuItem selectMainMenu;
        private System.Windows.Forms.ToolStripMenuItem selectAllMainMenu;
        private System.Windows.Forms.ToolStripMenuItem deselectAllMainMenu;
        private System.Windows.Forms.ToolStripMenuItem enableSelectedMainMenu;
        private System.Windows.Forms.ToolStripMenuItem disableSelectedMainMenu;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripMenuItem deleteSelectedMainMenu;
        private System.Windows.Forms.ToolStripMenuItem downloadSelectedMainMenu;
        private System.Windows.Forms.ToolStripMenuItem startStopMainMenu;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ToolStripMenuItem othersMainMenu;
        private System.Windows.Forms.ToolStripMenuItem refreshMainMenu;
        private System.Windows.Forms.ToolStripMenuItem exitMainMenu;
        private System.Windows.Forms.ToolStripMenuItem runCtxMenu;
        private System.Windows.Forms.ToolStripMenuItem hashCtxMenu;
        private System.Windows.Forms.ToolStripMenuItem virusTotalCtxMenu;
        private System.Windows.Forms.ToolStripMenuItem fileSizeCtxMenu;
        private System.Windows.Forms.ToolStripMenuItem fileDateCtxMenu;
        private System.Windows.Forms.ToolStripMenuItem addEditBookmarkCtxMenu;
        private System.Windows.Forms.ToolStripMenuItem startBookmarkCtxMenu;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbStartStop;
        private System.Windows.Forms.ToolStripButton tsbAddNewItem;
        private System.Windows.Forms.ToolStripButton tsbInvertSelection;
        private System.Windows.Forms.ToolStripButton tsbEnableSelected;
        private System.Windows.Forms.ToolStripButton tsbDisableSelected;
        private System.Windows.Forms.ToolStripButton tsbSettings;
        private System.Windows.Forms.ToolStripButton tsbRefresh;
        private System.Windows.Forms.ToolStripButton tsbInfo;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem checkBookmarkCtxMenu;
        private System.Windows.Forms.ToolStripMenuItem fileNameOrigCtxMenu;
        private System.Windows.Forms.ToolStripMenuItem infoTypeMainMenu;
        private System.Windows.Forms.ToolStripMenuItem copyCurrentViewMainMenu;
        private System.Windows.Forms.ToolStripMenuItem copyItemInfoCtxMenu;
        private System.Windows.Forms.ToolStripMenuItem copyItemInfoMainMenu;
        private System.Windows.Forms.ToolStripMenuItem toolsMainMenu;
        private System.Windows.Forms.ToolStripMenuItem windows10ISOMainMenu;
        private System.Windows.Forms.ToolStripMenuItem integrityDownloaderMainMenu;
        private System.Windows.Forms.ToolStripMenuItem firefoxDownloadMainMenu;
        private System.Windows.Forms.ToolStripMenuItem windowsKeyMainMenu;
        private System.Windows.Forms.ToolStripMenuItem uRLBlockerMainMenu;
        private System.Windows.Forms.ToolStripMenuItem netGraphMainMenu;
        private System.Windows.Forms.ToolStripMenuItem aboutMainMenu;
        private System.Windows.Forms.ToolStripMenuItem projectMainMenu;
        private System.Windows.Forms.ToolStripMenuItem versionMainMenu;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem calvoDexMainMenu;
        private System.Windows.Forms.ToolStripMenuItem donationMainMenu;
        private System.Windows.Forms.ToolStripMenuItem startEverywhereMainMenu;
        private System.Windows.Forms.ToolStripMenuItem win10AllSettingsMainMenu;
        private System.Windows.Forms.ToolStripMenuItem filePropertiesCtxMenu;
        private System.Windows.Forms.ToolStripMenuItem changeThemeMainMenu;
        private System.Windows.Forms.ToolStripButton tsbChangeTheme;
        private System.Windows.Forms.ToolStripButton tsbOpenFolder;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem addEditCopyItemMenu;
        private System.Windows.Forms.ToolStripMenuItem copyFoldersMainMenu;
        private System.Windows.Forms.ToolStripMenuItem startCopyFilesMainMenu;
        private System.Windows.Forms.ToolStripMenuItem startAfterDownloadMainMenu;
        private System.Windows.Forms.ToolStripMenuItem deleteCopyFoldersMainMenu;
        private System.Windows.Forms.ToolStripMenuItem openCopyFoldersMainMenu;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
    }
}
