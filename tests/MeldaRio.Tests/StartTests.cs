/*
 * Opens the main form and checks what it builds at start: its tabs, the quick-start guide, the
 * default baud rate, the board it finds with the catalogue filtered to it, the graphs, and the
 * logging rows. The second test moves the process's current directory elsewhere. It checks that
 * the form still finds the program's supporting files and creates none in that directory.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MeldaRio.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowOpensWithItsTabsGuideCatalogueGraphsAndLoggingRows()
        {
            using (FormDriver driver = new FormDriver())
            {
                TabControl tabs = driver.Get<TabControl>("tabControl1");
                Assert.Equal(new[] { "portTab", "cmdIntTab", "graphTab", "regLevelTab", "reProgTab", "loggingTab" },
                             tabs.TabPages.Cast<TabPage>().Select(p => p.Name));
                Assert.Contains("Quick Start", driver.Text("quickStartRichTextBox"));
                // The baud box starts at 115200.
                Assert.Equal("115200", driver.Text("baudRateComboBox"));
                // The board found at start is chosen, so the catalogue shows its firmware.
                Assert.Equal(1, driver.Get<ListBox>("foundFrdmListBox").SelectedIndex);
                // Only one catalogue entry matches the found board.
                Assert.Single(driver.Get<ListBox>("firmwareListBox").Items);
                Assert.Contains("Has Register Level Interface?: Yes", driver.Text("coreInfoTextBox"));
                Assert.Contains("Sub1_Data.txt", driver.Text("appInfoTextBox"));
                Assert.Equal(new[] { "Accelerometer Stream", "Quick-Read" },
                             driver.Get<ListBox>("graphsBox").Items.Cast<GraphContainer>().Select(g => g.name));
                // Each listed graph gets one control in the layout panel.
                Assert.Equal(2, driver.Get<TableLayoutPanel>("graphLayoutPanel").Controls.Count);
                string[] logged = driver.Get<TableLayoutPanel>("loggingTableLayoutPanel").Controls.OfType<Label>().Select(l => l.Text).ToArray();
                // Three header labels come first, then one row for each fixed response box and one
                // for each graph, in list order.
                Assert.Equal(new[] { "Item", "File Name", "Logging", "Command/Response Box", "Streaming Box", "RLI Response Box", "Accelerometer Stream", "Quick-Read" }, logged);
            }
        }

        [Fact]
        public void StartsFromAnotherFolderWithTheProgramsSupportingFiles()
        {
            string current = Directory.GetCurrentDirectory();
            string elsewhere = Path.Combine(Path.GetTempPath(), "MeldaRio elsewhere");
            Directory.CreateDirectory(elsewhere);
            // The current directory is shared by the whole process, so the finally block must
            // restore it; otherwise later tests that resolve relative paths would look in the temp
            // folder.
            Directory.SetCurrentDirectory(elsewhere);
            try
            {
                using (FormDriver driver = new FormDriver())
                {
                    Assert.Contains("Quick Start", driver.Text("quickStartRichTextBox"));
                    // The catalogue's images are there to program a board with.
                    Assert.All(driver.Get<ListBox>("firmwareListBox").Items.Cast<FreedomHandler.FirmwareFileInfo>(), f => Assert.True(File.Exists(f.path)));
                    Assert.NotEmpty(driver.Get<ListBox>("firmwareListBox").Items);
                }
                // Starting elsewhere must not create a SupportingFiles folder in the current
                // directory.
                Assert.False(Directory.Exists(Path.Combine(elsewhere, "SupportingFiles")));
            }
            finally
            {
                Directory.SetCurrentDirectory(current);
            }
        }
    }
}
