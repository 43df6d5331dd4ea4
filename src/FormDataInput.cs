/*
 * Adds a download from a URL, an optional referrer and an optional file name. The URL is requested
 * once to learn where it finally leads and what name the server gives the file. A filled urlStruct
 * is handed back only when that name is not already in Global.usList. Any error shows a message
 * and leaves the dialog open for another try.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Mime;
using System.Windows.Forms;

namespace uptodatedl
{
    public partial class FormDataInput : Form
    {
        // Read by Form1 after DialogResult.OK.
        public urlStruct dataReturn;

        public FormDataInput()
        {
            InitializeComponent();
        }

        private void FormDataInput_Load(object sender, EventArgs e)
        {
            this.Text = Application.ProductName + " - Add";
            Theme.setForm(this);
            Theme.setFontSize(this);
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            string url = textBoxUrl.Text.Trim();
            string referer = textBoxReferer.Text.Trim();
            string fileName = textBoxFileName.Text.Trim();

            if (url == "")
            {
                MessageBox.Show("URL is empty", Application.ProductName + " - Error");
                return;
            }

            // Fields that are not known yet stay "---" until the first download.
            urlStruct tmp;
            Global.urlStructInit(out tmp);
            tmp.fileUrl = url;
            if (referer != "") { tmp.referer = referer; }

            try
            {
                Cursor = Cursors.WaitCursor;
                // Redirects are followed up to Global.redirectLevel, and ResponseUri below is the
                // address after the last redirect.
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.AllowAutoRedirect = true;
                request.MaximumAutomaticRedirections = Global.redirectLevel;
                if (referer != "") { request.Referer = referer; }

                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    // A page (a directory list, a login page) is not a file.
                    if (response.ContentType != null && response.ContentType.StartsWith("text/html"))
                    {
                        MessageBox.Show(Global.notFile + ": " + response.ResponseUri.AbsoluteUri, Application.ProductName + " - Error");
                        return;
                    }

                    tmp.fileDirectUrl = response.ResponseUri.AbsoluteUri;
                    tmp.fileNameOrig = "";
                    try
                    {
                        // The server's Content-Disposition name is preferred. A missing or
                        // malformed header makes the constructor throw, and the empty catch turns
                        // that into the fallback below.
                        tmp.fileNameOrig = new ContentDisposition(response.Headers["Content-Disposition"]).FileName;
                    }
                    catch { }
                    if (String.IsNullOrEmpty(tmp.fileNameOrig))
                    {
                        // Falls back to the last path segment, unescaped, so
                        // ".../files/my%20app.zip" gives "my app.zip".
                        tmp.fileNameOrig = Uri.UnescapeDataString(response.ResponseUri.Segments.Last());
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName + " - Error");
                return;
            }
            finally
            {
                // Runs on every exit, including the early return for HTML pages, so the wait
                // cursor never stays on.
                Cursor = Cursors.Default;
            }

            // A typed name overrides the server's name, so "b.zip" typed for a server name "a.zip"
            // gives fileName "b.zip" while fileNameOrig keeps "a.zip".
            tmp.fileName = (fileName != "") ? fileName : tmp.fileNameOrig;

            // Form1 finds items by file name, so it must be unique.
            if (Global.usList.Any(x => x.fileName == tmp.fileName))
            {
                MessageBox.Show("File name already in the list: " + tmp.fileName, Application.ProductName + " - Error");
                return;
            }

            dataReturn = tmp;
            this.DialogResult = DialogResult.OK;
        }
    }
}
