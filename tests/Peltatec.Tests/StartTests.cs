using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Peltatec.Tests
{
	public class StartTests
	{
		const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

		[Fact]
		public void MainWindowIsBuiltFromTheShippedLabelsAndMessages()
		{
			global::Peltatec.Peltatec main = MainWindow.Instance;
			TreeView tree = (TreeView)typeof(global::Peltatec.Peltatec).GetField("treeViewNavigation", Private).GetValue(main);

			Assert.Equal(MainWindow.Label("Peltatec.Peltatec", "treeViewHelp"), tree.Nodes[1].Text);
			TreeNode data = tree.Nodes.Cast<TreeNode>().First(n => n.Text == MainWindow.Label("Peltatec.Peltatec", "treeViewData"));
			Assert.Equal(MainWindow.Msg("matriceMID"), data.Nodes[2].Text);
			Assert.All(main.Menu.MenuItems.Cast<MenuItem>(), item => Assert.False(string.IsNullOrEmpty(item.Text)));
			// with no project, only New and Open are offered
			Assert.False(((MenuItem)typeof(global::Peltatec.Peltatec).GetField("menuItemData", Private).GetValue(main)).Enabled);
		}

		[Fact]
		public void TipCountsDownFromThirtyAndAnyClickStopsIt()
		{
			var unused = MainWindow.Instance;
			DialogTip tip = new DialogTip();
			Button ok = (Button)typeof(DialogTip).GetField("buttonOK", Private).GetValue(tip);
			System.Timers.Timer timer = (System.Timers.Timer)typeof(DialogTip).GetField("timer", Private).GetValue(tip);
			Assert.Equal(MainWindow.Label("Peltatec.DialogTip", "this"), tip.Text);
			Assert.Equal(MainWindow.Msg("BtnOk") + " (30)", ok.Text);
			Assert.True(timer.Enabled);

			typeof(DialogTip).GetMethod("DialogTip_Click", Private).Invoke(tip, new object[] { tip, System.EventArgs.Empty });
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
