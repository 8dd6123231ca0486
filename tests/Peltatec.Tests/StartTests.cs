using System.Linq;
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

			Assert.Equal(MainWindow.Label("Peltatec.Peltatec", "treeViewHelp"), tree.Nodes[1].Text);
			TreeNode data = tree.Nodes.Cast<TreeNode>().First(n => n.Text == MainWindow.Label("Peltatec.Peltatec", "treeViewData"));
			Assert.Equal(MainWindow.Msg("matriceMID"), data.Nodes[2].Text);
			Assert.All(main.Menu.MenuItems.Cast<MenuItem>(), item => Assert.False(string.IsNullOrEmpty(item.Text)));
			// with no project, only New and Open are offered
			Assert.False(MainWindow.Get<MenuItem>(main, "menuItemData").Enabled);
		}

		[Fact]
		public void TipCountsDownFromThirtyAndAnyClickStopsIt()
		{
			var unused = MainWindow.Instance;
			DialogTip tip = new DialogTip();
			Button ok = MainWindow.Get<Button>(tip, "buttonOK");
			System.Timers.Timer timer = MainWindow.Get<System.Timers.Timer>(tip, "timer");
			Assert.Equal(MainWindow.Label("Peltatec.DialogTip", "this"), tip.Text);
			Assert.Equal(MainWindow.Msg("BtnOk") + " (30)", ok.Text);
			Assert.True(timer.Enabled);

			MainWindow.Call(tip, "DialogTip_Click", tip, System.EventArgs.Empty);
			Assert.False(timer.Enabled);
			Assert.Equal(MainWindow.Msg("BtnOk"), ok.Text);
			tip.Dispose();
		}

		[Fact]
		public void AboutOpensWithItsLabels()
		{
			var unused = MainWindow.Instance;
			DialogAboutPeltatec about = new DialogAboutPeltatec();
			about.Show();
			Assert.Equal(MainWindow.Label("Peltatec.DialogAboutPeltatec", "this"), about.Text);
			about.Close();
		}
	}
}
