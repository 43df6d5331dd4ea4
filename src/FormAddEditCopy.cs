/*
 * Edits the copy rule for one file, meaning the folder that the file named fileName is copied to.
 * On load, the file name is looked up in the parallel settings lists to fill in the folder box. On
 * OK, the folder is checked and then the pair is removed, updated or added in both lists at once.
 * The lists are changed in memory only, and no Save call is made here.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace uptodatedl
{
    public partial class FormAddEditCopy : Form
    {
        /// <summary>
        /// Key matched against copyFileName; set once by the constructor.
        /// </summary>
        private string fileName;

        public FormAddEditCopy(string fileName)
        {
            InitializeComponent();
            this.fileName = fileName;
        }

        private void FormAddEditCopy_Load(object sender, EventArgs e)
        {
            this.Text = Application.ProductName + " - Copy Folder";
            labelFileName.Text = "File Name: " + fileName;
            // copyFileName and copyFolder are parallel lists, a folder at the index of its file.
            int index = Properties.Settings.Default.copyFileName.IndexOf(fileName);
            if (index >= 0)
            {
                textBoxFolder.Text = Properties.Settings.Default.copyFolder[index];
            }
            Theme.setForm(this);
            Theme.setFontSize(this);
        }

        private void buttonBrowse_Click(object sender, EventArgs e)
        {
            using (var dialog = new FolderBrowserDialog())
            {
                dialog.SelectedPath = textBoxFolder.Text;
                // Cancelling the browser leaves the typed folder as it was.
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    textBoxFolder.Text = dialog.SelectedPath;
                }
            }
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            string folder = textBoxFolder.Text.Trim();
            // An empty folder is allowed because it means "remove the rule"; only a non-empty path
            // must exist. For example, "   " trims to "" and deletes the rule.
            if (folder != "" && !Directory.Exists(folder))
            {
                MessageBox.Show("Folder does not exist:" + Environment.NewLine + folder, Application.ProductName + " - Error");
                return;
            }

            var copyFileName = Properties.Settings.Default.copyFileName;
            var copyFolder = Properties.Settings.Default.copyFolder;
            // Both lists must stay the same length, so every branch below changes them at the same
            // index.
            int index = copyFileName.IndexOf(fileName);
            if (folder == "")           //remove rule
            {
                if (index >= 0)
                {
                    copyFileName.RemoveAt(index);
                    copyFolder.RemoveAt(index);
                }
            }
            else if (index >= 0)        //update rule
            {
                copyFolder[index] = folder;
            }
            else                        //new rule
            {
                copyFileName.Add(fileName);
                copyFolder.Add(folder);
            }

            // This closes the modal dialog with OK; the early return above keeps the dialog open
            // so the folder can be corrected.
            this.DialogResult = DialogResult.OK;
        }
    }
}
