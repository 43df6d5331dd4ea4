/*
 * Covers list editing in the main form: adding through FormDataInput, deleting, copying item info,
 * the info column, bookmarks, copy-folder rules, the settings dialog and theme switching. Modal
 * dialogs are answered by OnDialog timers that fill text boxes with Type and press OK with Ok.
 * Message boxes are acknowledged by OnDialog.MessageBox, whose Texts alternate captions and
 * messages, so messages are read at odd indexes. Each test starts with Ui.Fresh before filling
 * Global.usList and opening Form1.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using uptodatedl.Properties;
using Xunit;

namespace uptodatedl.Tests
{
    public class ListTests
    {
        private static readonly DateTime Date1 = new DateTime(2024, 3, 5, 10, 20, 30, DateTimeKind.Utc);

        private static void Type(Form form, string box, string text)
        {
            Ui.Get<TextBox>(form, box).Text = text;
        }

        private static void Ok(Form form)
        {
            Ui.Get<Button>(form, "buttonOk").PerformClick();
        }

        [Fact]
        public void AddFollowsRedirectAndRefusesBadInput()
        {
            Ui.Fresh();
            using (var server = new TestServer())
            {
                // The stored URL stays the one entered, while the direct URL and file name come
                // from the redirect target.
                server.Routes["/latest"] = ctx => ctx.Response.Redirect(server.Url + "files/tool-1.2.zip");
                server.File("/files/tool-1.2.zip", new byte[10], Date1);
                server.File("/page", Encoding.ASCII.GetBytes("<html></html>"), Date1, "text/html");
                // This route sends a filename only through Content-Disposition, with a 200 status
                // and an empty body.
                server.Routes["/get"] = ctx => ctx.Response.AddHeader("Content-Disposition", "attachment; filename=\"setup.exe\"");
                var form = Ui.Open();

                // The watcher has to exist before the click, because the click blocks inside
                // ShowDialog until the dialog presses OK.
                using (new OnDialog("FormDataInput", f => { Type(f, "textBoxUrl", server.Url + "latest"); Ok(f); }))
                {
                    Ui.Click(form, "addMainMenu");
                }
                var item = Global.usList.Single();
                Assert.Equal(server.Url + "latest", item.fileUrl);
                Assert.Equal(server.Url + "files/tool-1.2.zip", item.fileDirectUrl);
                Assert.Equal("tool-1.2.zip", item.fileName);
                Assert.Equal("tool-1.2.zip", item.fileNameOrig);
                Assert.Equal("---", item.fileDate);
                Assert.Equal("1 item", Ui.Status(form));

                using (var box = OnDialog.MessageBox())
                using (var dialog = new FormDataInput())
                {
                    // Shown modeless, so a rejected OK leaves DialogResult at None and the same
                    // dialog can be reused for the next input.
                    dialog.Show();
                    // The inputs are: a blank URL, an HTML page, a URL that resolves to
                    // tool-1.2.zip (already in the list), and a path that answers 404.
                    foreach (var url in new[] { " ", server.Url + "page", server.Url + "latest", server.Url + "nothing" })
                    {
                        Type(dialog, "textBoxUrl", url);
                        Ok(dialog);
                        Assert.Equal(DialogResult.None, dialog.DialogResult);
                    }
                    // Each rejection raised one box with a caption ending in "Error". Their
                    // messages sit at indexes 1, 3, 5 and 7.
                    Assert.Equal(4, box.Texts.Count(t => t.EndsWith("Error")));
                    Assert.StartsWith("URL is empty", box.Texts[1]);
                    Assert.StartsWith(Global.notFile, box.Texts[3]);
                    Assert.StartsWith("File name already in the list", box.Texts[5]);
                    Assert.Contains("404", box.Texts[7]);

                    Type(dialog, "textBoxUrl", server.Url + "get");
                    Type(dialog, "textBoxFileName", "tool.exe");
                    Ok(dialog);
                    Assert.Equal(DialogResult.OK, dialog.DialogResult);
                    var added = dialog.dataReturn;
                    // The name from Content-Disposition becomes the original name, while the name
                    // typed in the box becomes the file name.
                    Assert.Equal("setup.exe", added.fileNameOrig);
                    Assert.Equal("tool.exe", added.fileName);
                }
                form.Close();
            }
        }

        [Fact]
        public void DeleteRemovesCheckedItemsAndTheirCopyRules()
        {
            string folder = Ui.Fresh();
            foreach (var name in new[] { "a.bin", "b.bin", "c.bin" }) Global.usList.Add(Ui.Item(name, "http://127.0.0.1/" + name));
            // A copy rule is a file name in copyFileName with its folder in copyFolder; deleting
            // an item must remove both.
            Settings.Default.copyFileName.Add("a.bin");
            Settings.Default.copyFolder.Add(folder);
            var form = Ui.Open();
            Ui.List(form).Items[0].Checked = true;
            Ui.List(form).Items[2].Checked = true;

            using (var box = OnDialog.MessageBox("Yes"))
            {
                Ui.Click(form, "deleteSelectedMainMenu");
                // Index 1 is the message of the first confirmation box, which the watcher answers
                // with Yes.
                Assert.Equal("Delete items?", box.Texts[1]);
            }
            Assert.Equal("b.bin", Global.usList.Single().fileName);
            Assert.Equal("b.bin", Ui.List(form).Items.Cast<ListViewItem>().Single().Text);
            Assert.Empty(Settings.Default.copyFileName);
            Assert.Empty(Settings.Default.copyFolder);
            form.Close();
        }

        [Fact]
        public void CopyItemInfoAndCurrentViewGoToTheClipboard()
        {
            Ui.Fresh();
            var item = Ui.Item("a.bin", "http://127.0.0.1/a.bin");
            item.fileSize = "2048";
            Global.usList.Add(item);
            var form = Ui.Open();
            Ui.List(form).Items[0].Selected = true;

            Ui.Click(form, "copyItemInfoCtxMenu");
            var lines = Clipboard.GetText().Split(new[] { Environment.NewLine }, StringSplitOptions.None);
            Assert.Equal("1. File Name: a.bin", lines[0]);
            Assert.Equal("4. Direct URL: http://127.0.0.1/a.bin", lines[3]);
            // A size of 2048 bytes is shown as 2.00 KiB, with the exact byte count in parentheses.
            Assert.Equal("8. File Size: 2.00 KiB (2,048 bytes)", lines[7]);
            Assert.Equal("10. Copy Folder: ---", lines[9]);

            Ui.Click(form, "copyCurrentViewMainMenu");
            var nl = Environment.NewLine;
            // The current view copies each row's two columns as separate lines, followed by a
            // blank line per item.
            Assert.Equal("a.bin" + nl + "http://127.0.0.1/a.bin" + nl + nl, Clipboard.GetText());
            Assert.Equal("Copy Current View: OK", Ui.Status(form));
            form.Close();
        }

        [Fact]
        public void InfoTypeChangesTheColumn()
        {
            Ui.Fresh();
            var item = Ui.Item("a.bin", "http://127.0.0.1/a.bin");
            item.fileSize = "2048";
            Global.usList.Add(item);
            var form = Ui.Open();
            var menu = Ui.Get<ToolStripMenuItem>(form, "infoTypeMainMenu");

            // The drop-down entries are indexed by the enum value, so their order has to match
            // listviewInfoEnum.
            menu.DropDownItems[(int)listviewInfoEnum.fileSize].PerformClick();
            Assert.Equal(listviewInfoEnum.fileSize, Global.listviewInfoType);
            Assert.Equal("Info: File Size", Ui.List(form).Columns[1].Text);
            Assert.Equal("a.bin|2.00 KiB (2,048 bytes)", Ui.Rows(form).Single());

            menu.DropDownItems[(int)listviewInfoEnum.origFilename].PerformClick();
            Assert.Equal("a.bin|a.bin", Ui.Rows(form).Single());
            form.Close();
        }

        [Fact]
        public void BookmarkIsSetAndCleared()
        {
            Ui.Fresh();
            Global.usList.Add(Ui.Item("a.bin", "http://127.0.0.1/a.bin"));
            var form = Ui.Open();
            Ui.List(form).Items[0].Selected = true;
            string shown = null;

            using (new OnDialog("FormBookmark", f => { shown = Ui.Get<TextBox>(f, "textBoxBookmark").Text; Type(f, "textBoxBookmark", "http://127.0.0.1/news"); Ok(f); }))
            {
                Ui.Click(form, "addEditBookmarkCtxMenu");
            }
            // With no bookmark set, the dialog opens with an empty box; clearing the box later
            // stores "---".
            Assert.Equal("", shown);
            Assert.Equal("http://127.0.0.1/news", Global.usList[0].bookmark);

            Ui.List(form).Items[0].Selected = true;
            using (new OnDialog("FormBookmark", f => { shown = Ui.Get<TextBox>(f, "textBoxBookmark").Text; Type(f, "textBoxBookmark", ""); Ok(f); }))
            {
                Ui.Click(form, "addEditBookmarkCtxMenu");
            }
            Assert.Equal("http://127.0.0.1/news", shown);
            Assert.Equal("---", Global.usList[0].bookmark);
            form.Close();
        }

        [Fact]
        public void CopyFolderRuleCopiesTheFile()
        {
            string folder = Ui.Fresh();
            string target = Path.Combine(folder, "copy");
            Directory.CreateDirectory(target);
            File.WriteAllText(Path.Combine(folder, "a.bin"), "data");
            Global.usList.Add(Ui.Item("a.bin", "http://127.0.0.1/a.bin"));
            Global.usList.Add(Ui.Item("b.bin", "http://127.0.0.1/b.bin"));
            var form = Ui.Open();
            Ui.List(form).Items[0].Selected = true;
            // Runs the context menu's Opening handler as a right-click would, before the menu item
            // is clicked.
            Ui.Call(form, "contextMenuStrip1_Opening", null, new CancelEventArgs());

            using (var box = OnDialog.MessageBox())
            using (new OnDialog("FormAddEditCopy", f => { Type(f, "textBoxFolder", Path.Combine(folder, "none")); Ok(f); f.Close(); }))
            {
                Ui.Click(form, "addEditCopyItemMenu");
                Assert.StartsWith("Folder does not exist", box.Texts[1]);
            }
            // The refused folder leaves no rule behind.
            Assert.Empty(Settings.Default.copyFileName);

            using (new OnDialog("FormAddEditCopy", f => { Type(f, "textBoxFolder", target); Ok(f); }))
            {
                Ui.Click(form, "addEditCopyItemMenu");
            }
            Assert.Equal(new[] { "a.bin" }, Settings.Default.copyFileName.Cast<string>());
            Assert.Equal(new[] { target }, Settings.Default.copyFolder.Cast<string>());

            Ui.Click(form, "startCopyFilesMainMenu");
            Assert.Equal("data", File.ReadAllText(Path.Combine(target, "a.bin")));
            // The status shows the number of rules and the number copied.
            Assert.Equal("Copy Files: 1 / 1", Ui.Status(form));

            // A copy that fails, here onto a folder in the file's place, shows its error and counts as skipped.
            File.Delete(Path.Combine(target, "a.bin"));
            // A directory with the file's name blocks the copy, so the copy throws.
            Directory.CreateDirectory(Path.Combine(target, "a.bin", "a.bin"));
            using (var box = OnDialog.MessageBox())
            {
                Ui.Click(form, "startCopyFilesMainMenu");
                Assert.EndsWith(" - Error", box.Texts[0]);
            }
            // The failed copy is counted as skipped and not as copied.
            Assert.Equal("Copy Files: 1 / 0  Skipped: 1", Ui.Status(form));

            using (OnDialog.MessageBox("Yes"))
            {
                Ui.Click(form, "deleteCopyFoldersMainMenu");
            }
            Assert.Empty(Settings.Default.copyFileName);
            Assert.Empty(Settings.Default.copyFolder);
            form.Close();
        }

        [Fact]
        public void SettingsOkAppliesCancelKeepsAndDataRoundTrips()
        {
            string folder = Ui.Fresh();
            var form = Ui.Open();
            Action<Form> change = f =>
            {
                Ui.Get<NumericUpDown>(f, "numericUpDownParallel").Value = 7;
                Ui.Get<CheckBox>(f, "checkBoxPlaySound").Checked = true;
                Ui.Get<CheckBox>(f, "checkBoxChecksum").Checked = true;
                Ui.Get<CheckBox>(f, "checkBoxClassicFont").Checked = true;
            };

            using (new OnDialog("FormSettings", f => { change(f); Ui.Get<Button>(f, "buttonCancel").PerformClick(); }))
            {
                Ui.Click(form, "settingsMainMenu");
            }
            // Cancel leaves the defaults that Fresh set, even though every control was changed.
            Assert.Equal(3, Global.parallelDlMax);
            Assert.False(Global.playSound || Global.addChecksumFile || Settings.Default.classicFontStyle);

            using (new OnDialog("FormSettings", f => { change(f); Ok(f); }))
            {
                Ui.Click(form, "settingsMainMenu");
            }
            Assert.Equal(7, Global.parallelDlMax);
            Assert.True(Global.playSound && Global.addChecksumFile && Settings.Default.classicFontStyle);
            // No folder was picked, so OK writes back the same folder.
            Assert.Equal(folder, Global.dlFolder);

            var item = Ui.Item("a.bin", "http://127.0.0.1/a.bin");
            item.hash = "0123456789abcdef0123456789abcdef";
            Global.usList.Add(item);
            Global.usList.Add(Ui.Item("b.bin", "http://127.0.0.1/b.bin", false));
            // A separate copy of the list, compared element by element after the import has
            // replaced Global.usList.
            var saved = Global.usList.ToList();
            string file = Path.Combine(folder, "list.xml");
            using (var settings = new FormSettings())
            {
                // The private methods are called directly, which skips the file dialogs and the
                // confirmation prompt.
                Ui.Call(settings, "exportData", file);
                Global.usList.Clear();
                Ui.Call(settings, "importData", file);
            }
            Assert.Equal(saved, Global.usList);
            form.Close();
        }

        [Fact]
        public void ChangeThemeFlipsTheColours()
        {
            Ui.Fresh();
            var form = Ui.Open();
            Assert.Equal(Theme.backColorLight, form.BackColor);

            Ui.Click(form, "changeThemeMainMenu");
            Assert.True(Settings.Default.darkTheme);
            Assert.Equal(Theme.backColorDark, form.BackColor);
            Assert.Equal(Theme.foreColorDark, Ui.List(form).ForeColor);

            // Header text is drawn in the cell bounds the list hands over, which move when it scrolls.
            var list = Ui.List(form);
            using (var bitmap = new Bitmap(400, 30))
            using (var graphics = Graphics.FromImage(bitmap))
            {
                // Draws the header into a bitmap with bounds offset 10 px to the right, as after a
                // horizontal scroll.
                Ui.Call(list, "OnDrawColumnHeader", new DrawListViewColumnHeaderEventArgs(graphics, new Rectangle(10, 0, 300, 30), 1,
                    list.Columns[1], ListViewItemStates.Default, list.ForeColor, list.BackColor, list.Font));
                // The bottom-right pixel inside the bounds gives the header fill colour.
                Color fill = bitmap.GetPixel(309, 29);
                // Finds the first column holding a pixel that is neither the fill nor transparent,
                // which is the left edge of the drawn text.
                int textLeft = Enumerable.Range(0, 400).First(x => Enumerable.Range(0, 30).Any(y => bitmap.GetPixel(x, y) != fill && bitmap.GetPixel(x, y).A > 0));
                // The text must start within 10 px of the given bounds, not at the bitmap's left
                // edge.
                Assert.InRange(textLeft, 10, 20);
            }

            // The toolbar button switches the theme back, and the setting with it.
            Ui.Click(form, "tsbChangeTheme");
            Assert.False(Settings.Default.darkTheme);
            Assert.Equal(Theme.backColorLight, form.BackColor);
            form.Close();
        }
    }
}
