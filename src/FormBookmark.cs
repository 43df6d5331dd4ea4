/*
 * Shows and edits the bookmark for one file. Empty text and Global.urlStructStringInit are mapped
 * to each other in both directions, so the value survives an unchanged OK.
 */
using System;
using System.Windows.Forms;

namespace uptodatedl
{
    public partial class FormBookmark : Form
    {
        // Set by Form1 before ShowDialog; bookmark is read back after DialogResult.OK.
        public string bookmark;
        public string fileName;

        public FormBookmark()
        {
            InitializeComponent();
        }

        private void FormBookmark_Load(object sender, EventArgs e)
        {
            this.Text = Application.ProductName + " - Bookmark";
            labelFileName.Text = "File Name: " + fileName;
            // "---" means no bookmark.
            textBoxBookmark.Text = (bookmark == Global.urlStructStringInit) ? "" : bookmark;
            Theme.setForm(this);
            Theme.setFontSize(this);
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            bookmark = textBoxBookmark.Text.Trim();
            // Empty or whitespace-only input is stored as the sentinel, which Load turns back into
            // an empty box.
            if (bookmark == "") { bookmark = Global.urlStructStringInit; }
            this.DialogResult = DialogResult.OK;
        }
    }
}
