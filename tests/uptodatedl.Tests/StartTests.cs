/*
 * Writes entries straight into the saved settings, opens the form, and checks the list order and
 * the status line. It then clears the in-memory list and reloads the settings to see the same
 * state return. A second test pins the assembly's informational version.
 */
using System.Linq;
using System.Reflection;
using uptodatedl.Properties;
using Xunit;

namespace uptodatedl.Tests
{
    public class StartTests
    {
        [Fact]
        public void SavedListShowsSortedAndSurvivesRestart()
        {
            Ui.Fresh();
            var s = Settings.Default;
            // The entries are added out of order, so seeing a, b, c shows that the form sorts by
            // name.
            foreach (var name in new[] { "b.bin", "a.bin", "c.bin" })
            {
                // Each setting is a parallel list, and one index across all of them describes one
                // entry.
                s.fileName.Add(name); s.fileNameOrig.Add(name); s.fileUrl.Add("http://127.0.0.1/" + name);
                s.referer.Add("---"); s.fileDate.Add("---"); s.fileSize.Add("---"); s.fileDirectUrl.Add("http://127.0.0.1/" + name);
                s.hash.Add("---"); s.bookmark.Add("---"); s.enabled.Add(name == "a.bin" ? "0" : "1"); s.checkBookmark.Add("1");
            }

            var form = Ui.Open();
            Assert.Equal(new[] { "a.bin", "b.bin", "c.bin" }, Ui.List(form).Items.Cast<System.Windows.Forms.ListViewItem>().Select(i => i.Text));
            Assert.Equal("3 items (2/1)", Ui.Status(form));
            form.Close();

            // A restart: an empty list and the settings read back from their file.
            Global.usList.Clear();
            s.Reload();
            form = Ui.Open();
            Assert.Equal("3 items (2/1)", Ui.Status(form));
            // The stored "0" for a.bin must come back as a disabled entry.
            Assert.False(Global.usList.Single(x => x.fileName == "a.bin").enabled);
            form.Close();
        }

        [Fact]
        public void AboutVersionHasNoCommitId()
        {
            // Application.ProductVersion, shown in About, is the program's informational version.
            var version = typeof(Form1).Assembly.GetCustomAttribute<AssemblyInformationalVersionAttribute>().InformationalVersion;
            Assert.Equal("1.0.0", version);
        }
    }
}
