/*
 * Runs the real main form against a local TestServer and checks the outcome of each run: files in
 * a fresh download folder, list rows, status bar text and fields of Global.usList. Every test
 * first calls Ui.Fresh to reset shared Global state and settings and create a new temp folder,
 * then adds items and opens Form1. Run clicks the start/stop menu item and pumps messages until
 * its caption returns to "Start", which marks the end of a run. The cases cover the server date
 * and hash, sizes, 404s, up-to-date checks, archiving into old, HTML pages, cancelling, checksum
 * files, bookmarks and disabled items.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace uptodatedl.Tests
{
    public class DownloadTests
    {
        /// <summary>
        /// The fixed dates are UTC. File.GetLastWriteTime returns local time, so the assertions
        /// convert with ToLocalTime before comparing.
        /// </summary>
        private static readonly DateTime Date1 = new DateTime(2024, 3, 5, 10, 20, 30, DateTimeKind.Utc);
        private static readonly DateTime Date2 = new DateTime(2024, 6, 1, 8, 0, 0, DateTimeKind.Utc);

        private static ToolStripMenuItem StartStop(Form1 form)
        {
            // The menu item is a private field of Form1 and is read by reflection; its Text shows
            // whether a run is in progress.
            return Ui.Get<ToolStripMenuItem>(form, "startStopMainMenu");
        }

        /// <summary>Start, and wait until the run has ended.</summary>
        private static Form1 Run(Form1 form)
        {
            Ui.Click(form, "startStopMainMenu");
            // On a timeout the failure message joins the "name|status" rows, so it shows where
            // each item stopped.
            Assert.True(Ui.WaitFor(() => StartStop(form).Text == "Start"), string.Join(";", Ui.Rows(form)));
            return form;
        }

        private static string Md5(byte[] data)
        {
            // Returns lowercase hex with the dashes removed, the form used both in urlStruct.hash
            // and in the checksum file.
            return BitConverter.ToString(MD5.Create().ComputeHash(data)).Replace("-", "").ToLowerInvariant();
        }

        [Fact]
        public void StartDownloadsWithServerDateAndHash()
        {
            string folder = Ui.Fresh();
            using (var server = new TestServer())
            {
                // Chunked responses carry no Content-Length, which is why this item's size stays
                // "---" below.
                server.File("/a.bin", Encoding.ASCII.GetBytes("first file"), Date1, chunked: true);
                server.File("/b.bin", new byte[5000], Date1);
                Global.usList.Add(Ui.Item("a.bin", server.Url + "a.bin"));
                Global.usList.Add(Ui.Item("b.bin", server.Url + "b.bin"));
                // No route exists for c.bin, so the server answers 404 and the row shows the
                // WebException message.
                Global.usList.Add(Ui.Item("c.bin", server.Url + "c.bin"));
                var form = Run(Ui.Open());

                Assert.Equal("first file", File.ReadAllText(Path.Combine(folder, "a.bin")));
                Assert.Equal(Date1.ToLocalTime(), File.GetLastWriteTime(Path.Combine(folder, "b.bin")));
                Assert.Equal(Md5(new byte[5000]), Global.usList[1].hash);
                Assert.Equal("5000", Global.usList[1].fileSize);
                Assert.Equal("---", Global.usList[0].fileSize);      // no Content-Length
                Assert.Equal(new[] { "a.bin|Download Complete", "b.bin|Download Complete", "c.bin|The remote server returned an error: (404) Not Found." }, Ui.Rows(form));
                // The status bar starts with the completed count and ends with the error count.
                Assert.StartsWith("Download Complete: 2 ", Ui.Status(form));
                Assert.EndsWith("Error: 1", Ui.Status(form));
                // Fresh sets addChecksumFile to false, so no checksum file is written.
                Assert.False(File.Exists(Path.Combine(folder, "ckecksum.md5")));
                form.Close();
            }
        }

        [Fact]
        public void SameDateIsUpToDateAndNewDateMovesOldFile()
        {
            string folder = Ui.Fresh();
            using (var server = new TestServer())
            {
                byte[] first = Encoding.ASCII.GetBytes(new string('1', 4000));
                // With slow set, the 4000 bytes go out as four 1000-byte parts, each followed by a
                // 300 ms pause.
                server.File("/a.bin", first, Date1, slow: 300);
                Global.usList.Add(Ui.Item("a.bin", server.Url + "a.bin"));
                var form = Run(Ui.Open());
                Assert.Equal("a.bin|Download Complete", Ui.Rows(form).Single());

                // A second run with the same Last-Modified date downloads nothing and creates no
                // old folder.
                Run(form);
                Assert.Equal("a.bin|Up to date", Ui.Rows(form).Single());
                Assert.StartsWith("Up to date: 1", Ui.Status(form));
                Assert.False(Directory.Exists(Path.Combine(folder, "old")));

                // Replacing the route changes both the content and the date for the next request.
                server.File("/a.bin", new byte[4000], Date2, slow: 300);
                Run(form);
                Assert.Equal("a.bin|Download Complete", Ui.Rows(form).Single());
                // The replaced file is moved into old with suffix -old-01 before the new one is
                // written.
                Assert.Equal(first, File.ReadAllBytes(Path.Combine(folder, "old", "a-old-01.bin")));
                Assert.Equal(new byte[4000], File.ReadAllBytes(Path.Combine(folder, "a.bin")));
                Assert.Equal(Date2.ToLocalTime(), File.GetLastWriteTime(Path.Combine(folder, "a.bin")));
                form.Close();
            }
        }

        [Fact]
        public void OldFilesAreNumberedPastNine()
        {
            string folder = Ui.Fresh();
            Directory.CreateDirectory(Path.Combine(folder, "old"));
            File.WriteAllText(Path.Combine(folder, "a.bin"), "current");
            // Archives 01 to 09 already exist, so the next one must be numbered 10 rather than
            // overwrite one of them or fall back to a single digit.
            for (int i = 1; i <= 9; i++) File.WriteAllText(Path.Combine(folder, "old", "a-old-0" + i + ".bin"), "older");
            using (var server = new TestServer())
            {
                server.File("/a.bin", new byte[10], Date1);
                Global.usList.Add(Ui.Item("a.bin", server.Url + "a.bin"));
                Run(Ui.Open()).Close();
                Assert.Equal("current", File.ReadAllText(Path.Combine(folder, "old", "a-old-10.bin")));
            }
        }

        [Fact]
        public void PageInsteadOfFileIsFileMissing()
        {
            string folder = Ui.Fresh();
            using (var server = new TestServer())
            {
                // The 4000 bytes are sent with an HTML content type; that response is reported as
                // "File missing" and no file is saved.
                server.File("/a.bin", new byte[4000], Date1, "text/html; charset=UTF-8", slow: 300);
                Global.usList.Add(Ui.Item("a.bin", server.Url + "a.bin"));
                var form = Run(Ui.Open());
                Assert.Equal("a.bin|File missing", Ui.Rows(form).Single());
                Assert.False(File.Exists(Path.Combine(folder, "a.bin")));
                form.Close();
            }
        }

        [Fact]
        public void StopCancelsTheRun()
        {
            string folder = Ui.Fresh();
            using (var server = new TestServer())
            {
                // 40000 bytes in four parts with 500 ms pauses keep the download running long
                // enough for Stop to land in the middle.
                server.File("/a.bin", new byte[40000], Date1, slow: 500);
                Global.usList.Add(Ui.Item("a.bin", server.Url + "a.bin"));
                var form = Ui.Open();
                Ui.Click(form, "startStopMainMenu");
                // Waits until some bytes are counted, so the second click cancels a transfer
                // already in progress.
                Assert.True(Ui.WaitFor(() => Global.byteCounterDict.Values.Any(v => v.currentBytes > 0)));
                Ui.Click(form, "startStopMainMenu");
                Assert.True(Ui.WaitFor(() => StartStop(form).Text == "Start"));
                Assert.Equal("a.bin|Cancelled", Ui.Rows(form).Single());
                Assert.StartsWith("Cancel: 1", Ui.Status(form));
                // After a cancel the folder must hold no partial file.
                Assert.Empty(Directory.GetFiles(folder));
                form.Close();
            }
        }

        [Fact]
        public void ChecksumFileListsDownloadedFiles()
        {
            string folder = Ui.Fresh();
            // Set after Fresh, because Fresh resets it to false.
            Global.addChecksumFile = true;
            using (var server = new TestServer())
            {
                server.File("/a.bin", new byte[100], Date1);
                Global.usList.Add(Ui.Item("a.bin", server.Url + "a.bin"));
                // b.bin has no route and fails with 404, so the checksum file lists only a.bin, as
                // "hash *name" plus a newline.
                Global.usList.Add(Ui.Item("b.bin", server.Url + "b.bin"));
                Run(Ui.Open()).Close();
                Assert.Equal(Md5(new byte[100]) + " *a.bin" + Environment.NewLine, File.ReadAllText(Path.Combine(folder, "ckecksum.md5")));
            }
        }

        [Fact]
        public void BookmarkWithoutTheFileNameWarns()
        {
            Ui.Fresh();
            using (var server = new TestServer())
            {
                server.File("/a.bin", new byte[4000], Date1, slow: 300);
                // The bookmark page names a-2.bin, not a.bin.
                server.File("/news", Encoding.ASCII.GetBytes("<html>a-2.bin is out</html>"), Date1, "text/html");
                var item = Ui.Item("a.bin", server.Url + "a.bin");
                item.bookmark = server.Url + "news";
                Global.usList.Add(item);
                var form = Run(Ui.Open());
                Assert.Equal("a.bin|Download Complete", Ui.Rows(form).Single());
                // On the second run the file is unchanged, but the bookmark page no longer
                // contains the file name, so the item gets a warning instead of "Up to date".
                Run(form);
                Assert.Equal("a.bin|Please check bookmark", Ui.Rows(form).Single());
                Assert.EndsWith("Warning: 1", Ui.Status(form));

                // Once the page mentions a.bin, the same unchanged file is again "Up to date".
                server.File("/news", Encoding.ASCII.GetBytes("<html>a.bin is out</html>"), Date1, "text/html");
                Run(form);
                Assert.Equal("a.bin|Up to date", Ui.Rows(form).Single());
                form.Close();
            }
        }

        [Fact]
        public void DisabledItemsAreNotDownloaded()
        {
            string folder = Ui.Fresh();
            using (var server = new TestServer())
            {
                server.File("/a.bin", new byte[10], Date1);
                server.File("/b.bin", new byte[10], Date1);
                Global.usList.Add(Ui.Item("a.bin", server.Url + "a.bin"));
                Global.usList.Add(Ui.Item("b.bin", server.Url + "b.bin"));
                var form = Ui.Open();
                var rows = Ui.List(form).Items;

                Ui.Click(form, "selectAllMainMenu");
                Assert.True(rows[0].Checked && rows[1].Checked);
                // Inverting twice brings back the state that select-all left, with both rows
                // checked.
                Ui.Click(form, "tsbInvertSelection");
                Assert.False(rows[0].Checked || rows[1].Checked);
                Ui.Click(form, "tsbInvertSelection");
                Ui.Click(form, "tsbDisableSelected");
                Assert.False(Global.usList[0].enabled || Global.usList[1].enabled);
                // With every item disabled the status shows only the item count; after one is
                // enabled it adds the "(1/1)" part.
                Assert.Equal("2 items", Ui.Status(form));

                Ui.List(form).Items[0].Checked = true;
                Ui.Click(form, "tsbEnableSelected");
                Assert.True(Global.usList[0].enabled);
                Assert.False(Global.usList[1].enabled);
                Assert.Equal("2 items (1/1)", Ui.Status(form));

                Run(form);
                // A disabled item is skipped, and its info column keeps the "---" placeholder.
                Assert.Equal(new[] { "a.bin|Download Complete", "b.bin|---" }, Ui.Rows(form));
                Assert.False(File.Exists(Path.Combine(folder, "b.bin")));
                form.Close();
            }
        }
    }
}
