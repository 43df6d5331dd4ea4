/*
 * Lets the user edit download options and move the item list in and out of an XML file. On load it
 * copies values from Global and the stored user settings into the controls. The chosen download
 * folder stays in a private field, and nothing reaches Global or Properties.Settings until OK is
 * clicked, so Cancel leaves both untouched. Export and Import run Global.usList through
 * XmlSerializer. Import replaces the whole list, and any exception from either is shown in a
 * message box instead of being thrown. areYouSure is a static Yes/No prompt that other code can
 * also call.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace uptodatedl
{
    public partial class FormSettings : Form
    {
        // Applied to Global only on OK.
        private string dlFolder = Global.dlFolder;

        public FormSettings()
        {
            InitializeComponent();
        }

        private void FormSettings_Load(object sender, EventArgs e)
        {
            // The title is built from the product name each time the form loads, so it follows
            // Application.ProductName.
            this.Text = Application.ProductName + " - Settings";

            // Theme.Item_MouseEnter reads the group boxes from Tag.
            List<GroupBox> groupBoxes = new List<GroupBox>();
            Theme.groupboxInit(this, groupBoxes);
            this.Tag = groupBoxes;

            labelDlFolder.Text = Global.dlFolderText + dlFolder;
            numericUpDownParallel.Minimum = 1;
            // Minimum and Maximum are set before Value because NumericUpDown rejects a Value
            // outside its current range.
            numericUpDownParallel.Maximum = Global.ConnectionLimit;
            // Clamps the stored count into [1, ConnectionLimit]. For example, parallelDlMax 0
            // shows as 1, and 50 with a limit of 10 shows as 10.
            numericUpDownParallel.Value = Math.Max(1, Math.Min(Global.ConnectionLimit, Global.parallelDlMax));
            checkBoxPlaySound.Checked = Global.playSound;
            checkBoxChecksum.Checked = Global.addChecksumFile;
            checkBoxClassicFont.Checked = Properties.Settings.Default.classicFontStyle;
            checkBoxHeaderTrim.Checked = Properties.Settings.Default.disableHeaderTrim;
            buttonExport.Text = Global.exportDataText;
            buttonImport.Text = Global.importDataText;

            // The theme and font size are applied after the controls are filled, so they cover the
            // final texts and states.
            Theme.setForm(this);
            Theme.setFontSize(this);
        }

        private void buttonDlFolder_Click(object sender, EventArgs e)
        {
            using (var dialog = new FolderBrowserDialog())
            {
                // Preselects the current folder only if it still exists; otherwise the dialog
                // opens at its own default.
                if (Directory.Exists(dlFolder)) { dialog.SelectedPath = dlFolder; }
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    // Only an OK in the folder dialog changes the pending folder and its label; a
                    // cancelled browse keeps the previous choice.
                    dlFolder = dialog.SelectedPath;
                    labelDlFolder.Text = Global.dlFolderText + dlFolder;
                }
            }
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            // Form1.saveSettings stores Global's fields at close.
            Global.dlFolder = dlFolder;
            // The decimal Value is cast to int, and the control's range keeps it within
            // 1..ConnectionLimit.
            Global.parallelDlMax = (int)numericUpDownParallel.Value;
            Global.playSound = checkBoxPlaySound.Checked;
            Global.addChecksumFile = checkBoxChecksum.Checked;
            Properties.Settings.Default.classicFontStyle = checkBoxClassicFont.Checked;
            Properties.Settings.Default.disableHeaderTrim = checkBoxHeaderTrim.Checked;
            // Setting DialogResult closes a form shown with ShowDialog and hands OK back to the
            // caller. Without this line the new values would be applied while the dialog stayed
            // open.
            this.DialogResult = DialogResult.OK;
        }

        private void buttonExport_Click(object sender, EventArgs e)
        {
            using (var dialog = new SaveFileDialog())
            {
                dialog.Filter = "XML|*.xml";
                // Suggests the product name as the default file name.
                dialog.FileName = Application.ProductName + ".xml";
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    exportData(dialog.FileName);
                }
            }
        }

        private void buttonImport_Click(object sender, EventArgs e)
        {
            // Asks for confirmation before the file dialog opens, because a successful import
            // replaces the current list.
            if (!areYouSure(Global.importDataText)) { return; }
            using (var dialog = new OpenFileDialog())
            {
                dialog.Filter = "XML|*.xml";
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    importData(dialog.FileName);
                }
            }
        }

        private void exportData(string fileName)
        {
            try
            {
                // File.Create truncates an existing file, so an export overwrites rather than
                // appends.
                using (var stream = File.Create(fileName))
                {
                    // Serializes the list as it is at call time, including disabled items and all
                    // urlStruct fields.
                    new XmlSerializer(typeof(List<urlStruct>)).Serialize(stream, Global.usList);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName + " - Error");
            }
        }

        private void importData(string fileName)
        {
            try
            {
                using (var stream = File.OpenRead(fileName))
                {
                    // Global.usList is assigned only after Deserialize returns. A malformed or
                    // unreadable file goes to the catch, and the old list stays in place.
                    Global.usList = (List<urlStruct>)new XmlSerializer(typeof(List<urlStruct>)).Deserialize(stream);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName + " - Error");
            }
        }

        public static bool areYouSure(string text)
        {
            // Appends "?" to the given text; returns true only when Yes is pressed, and closing
            // the box counts as No.
            return MessageBox.Show(text + "?", Application.ProductName + " - Are you sure?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }
    }
}
