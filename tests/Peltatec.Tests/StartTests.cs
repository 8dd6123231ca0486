using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace Peltatec.Tests
{
	public class StartTests
	{
		[Fact]
		public void MainWindowIsBuiltFromTheShippedLabelsAndMessages()
		{
			global::Peltatec.Peltatec main = MainWindow.Instance;
			TreeView tree = MainWindow.Get<TreeView>(main, "treeViewNavigation");

			// The second root node of the navigation tree is Help.
			Assert.Equal(MainWindow.Label("Peltatec.Peltatec", "treeViewHelp"), tree.Nodes[1].Text);
			TreeNode data = tree.Nodes.Cast<TreeNode>().First(n => n.Text == MainWindow.Label("Peltatec.Peltatec", "treeViewData"));
			// The third child under the Data node is the MID matrix entry.
			Assert.Equal(MainWindow.Msg("matriceMID"), data.Nodes[2].Text);
			Assert.All(main.Menu.MenuItems.Cast<MenuItem>(), item => Assert.False(string.IsNullOrEmpty(item.Text)));
			// with no project, only New and Open are offered
			Assert.False(MainWindow.Get<MenuItem>(main, "menuItemData").Enabled);
		}

		[Fact]
		public void TipCountsDownFromThirtyAndAnyClickStopsIt()
		{
			// Built only so that the label tables are loaded before the dialog reads them.
			var unused = MainWindow.Instance;
			DialogTip tip = new DialogTip();
			Button ok = MainWindow.Get<Button>(tip, "buttonOK");
			System.Timers.Timer timer = MainWindow.Get<System.Timers.Timer>(tip, "timer");
			Assert.Equal(MainWindow.Label("Peltatec.DialogTip", "this"), tip.Text);
			// The OK button starts with a thirty-second countdown in its caption.
			Assert.Equal(MainWindow.Msg("BtnOk") + " (30)", ok.Text);
			Assert.True(timer.Enabled);

			// A click on the dialog body stops the timer and takes the counter out of the caption.
			MainWindow.Call(tip, "DialogTip_Click", tip, System.EventArgs.Empty);
			Assert.False(timer.Enabled);
			Assert.Equal(MainWindow.Msg("BtnOk"), ok.Text);
			tip.Dispose();
		}

		[Fact]
		public void AboutOpensWithItsLabelsAndHandsItsLinkToTheOpener()
		{
			var unused = MainWindow.Instance;
			DialogAboutPeltatec about = new DialogAboutPeltatec();
			about.Show();
			Assert.Equal(MainWindow.Label("Peltatec.DialogAboutPeltatec", "this"), about.Text);
			string opener = MainWindow.Recorder("xdg-open", out string log);
			string path = Environment.GetEnvironmentVariable("PATH");
			// Puts the recorder's folder first on PATH, so that opening the link runs it in place
			// of the system opener.
			Environment.SetEnvironmentVariable("PATH", Path.GetDirectoryName(opener) + ":" + path);
			try
			{
				MainWindow.Call(about, "linkLabelOutils_LinkClicked", null, null);
				// The one logged line is the link text itself, as given in the label file.
				Assert.Equal(new[] { MainWindow.Label("Peltatec.DialogAboutPeltatec", "linkLabelDiff") }, MainWindow.Recorded(log));
			}
			finally
			{
				Environment.SetEnvironmentVariable("PATH", path);
				about.Close();
			}
		}

		[Fact]
		public void HelpMenuHandsTheShippedHelpFileToTheViewer()
		{
			string viewer = MainWindow.Recorder("help-viewer", out string log);
			string previous = Environment.GetEnvironmentVariable("MONO_HELP_VIEWER");
			// The help menu hands the file to whatever program this variable names.
			Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", viewer);
			try
			{
				MainWindow.Call(MainWindow.Instance, "menuItemHelpHelp_Click", null, EventArgs.Empty);
				// Exactly one call is expected. Backslashes are turned into slashes so that the
				// path compares equal to Path.Combine's output.
				string file = MainWindow.Recorded(log).Single().Replace('\\', '/');
				Assert.Equal(Path.Combine(Application.StartupPath, "data_en", "peltatec-help_en.chm"), file);
				// a compiled HTML Help file
				Assert.Equal("ITSF", Encoding.ASCII.GetString(File.ReadAllBytes(file), 0, 4));
			}
			finally
			{
				Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", previous);
			}
		}
	}
}
