using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

using static Peltatec.Tests.MainWindow;

namespace Peltatec.Tests
{
	/// <summary>
	/// Matrices and results: input grids, plans, graphs, histograms, balances and the navigation tree,
	/// opened as the main window opens them, on a project of three actors and two objectives.
	/// </summary>
	public class ViewTests
	{
		const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

		/// <summary>A new project of the main window (GOV, UNI, FIRM; TAX, JOBS) with its MID and 2MAO filled in.</summary>
		static Project NewProject()
		{
			CloseViews();
			Project project = new Project(MainWindow.Instance);
			typeof(global::Peltatec.Peltatec).GetField("project", Private).SetValue(MainWindow.Instance, project);
			foreach (string a in new[] { "GOV", "UNI", "FIRM" })
				project.AddActor(a, a + " long", "", new ArrayList(), new ArrayList(), new ArrayList());
			project.AddObjective("Lower taxes", "TAX", "", "");
			project.AddObjective("More jobs", "JOBS", "", "");
			float[,] mid = { { 0, 3, 2 }, { 1, 0, 4 }, { 2, 1, 0 } }, mao = { { 2, -1 }, { -3, 4 }, { 1, 2 } };
			for (int i = 0; i < 3; i++)
				for (int j = 0; j < 3; j++)
				{
					project.Provide(MatrixType.MatrixMID)[i, j] = mid[i, j];
					if (j < 2) project.Provide(MatrixType.Matrix2MAO)[i, j] = mao[i, j];
				}
			project.ComputeAllMAtrix();
			return project;
		}

		/// <summary>Closes the open views; the main window is never shown here, so Closed is raised as Close raises it on screen.</summary>
		static void CloseViews()
		{
			foreach (Form f in MainWindow.Instance.MdiChildren)
			{
				typeof(Form).GetMethod("OnClosed", Private).Invoke(f, new object[] { EventArgs.Empty });
				f.Dispose();
			}
		}

		/// <summary>Answers every modal window whose class is named typeName until the timer is stopped.</summary>
		static Timer Answer(string typeName, Action<Form> act)
		{
			Timer timer = new Timer() { Interval = 50 };
			timer.Tick += (s, e) =>
			{
				foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
					if (f.GetType().Name == typeName && f.Visible && f.Modal) act(f);
			};
			timer.Start();
			return timer;
		}

		/// <summary>A click on the tool bar button held in the field buttonField, handled as the form's tool bar handles it.</summary>
		static void ClickToolButton(Form form, string buttonField, string handler)
		{
			Call(form, handler, null, new ToolBarButtonClickEventArgs(Get<ToolBarButton>(form, buttonField)));
		}

		/// <summary>The mouse event handler of a view called at the centre of a label's box.</summary>
		static void MouseAt(Form form, string handler, Graphic2DText label)
		{
			Call(form, handler, null, new MouseEventArgs(MouseButtons.Left, 1, (int)(label.LabelPosition.X + label.Width / 2), (int)(label.LabelPosition.Y + label.Height / 2), 0));
		}

		/// <summary>Paints a view's panel as its Paint event does, into a bitmap (the views are not on screen here).</summary>
		static void Paint(Form form, params object[] args)
		{
			using (Bitmap bitmap = new Bitmap(1000, 1000))
				Call(form, "PaintPanel", new object[] { Graphics.FromImage(bitmap) }.Concat(args).ToArray());
		}

		[Fact]
		public void GridEditIsWrittenBackAndOpenViewsFollow()
		{
			Project project = NewProject();
			GraphAdaptator midi = project.getGraphAdaptatorList(MatrixType.MatrixMIDI)[0];
			midi.adaptData();
			// Data > MID, OK on the representation dialog
			Timer ok = Answer("DialogRepresentationSelection", f => Call(f, "buttonOk_Click", null, EventArgs.Empty));
			Call(MainWindow.Instance, "menuItemDataMatrixAA_Click", null, EventArgs.Empty);
			ok.Stop();
			FormGraphDataGrid grid = (FormGraphDataGrid)project.getGraphAdaptatorList(MatrixType.MatrixMID)[0].LnkGraph;
			project.HasChanged = false;
			Get<DataTable>(grid, "_dataTable").Rows[0][2] = "4";
			Call(grid, "buttonValidate_Click", null, EventArgs.Empty);

			// GOV on UNI is now 4, so GOV's indirect influence on FIRM through UNI is min(4, 4): MIDI goes from 5 to 6
			Assert.Equal(4f, project.Provide(MatrixType.MatrixMID)[0, 1]);
			Assert.Equal(6f, project.Provide(MatrixType.MatrixMIDI)[0, 2]);
			Assert.Equal("6", Get<DataTable>(midi.LnkGraph, "_dataTable").Rows[0][3]);
			Assert.True(project.HasChanged);
			Assert.True(grid.IsDisposed);

			// An unsaved edit asks on closing; Yes writes it back
			ok = Answer("DialogRepresentationSelection", f => Call(f, "buttonOk_Click", null, EventArgs.Empty));
			Call(MainWindow.Instance, "toolBar_ButtonClick", null, new ToolBarButtonClickEventArgs(Get<ToolBarButton>(MainWindow.Instance, "toolBarButtonDataMatrixAO")));
			grid = (FormGraphDataGrid)project.getGraphAdaptatorList(MatrixType.Matrix2MAO)[0].LnkGraph;
			ok.Stop();
			typeof(FormGraphDataGrid).GetField("start", Private).SetValue(grid, false);
			DataTable cells = Get<DataTable>(grid, "_dataTable");
			cells.Rows[0][1] = "3";
			cells.Rows[1][1] = "9";
			Timer yes = Answer("DialogConfirmation", f => f.DialogResult = DialogResult.Yes);
			Timer error = Answer("MessageBoxForm", f => f.Close());
			var closing = new System.ComponentModel.CancelEventArgs();
			Call(grid, "FormGraphDataGrid_Closing", grid, closing);
			// A value out of range keeps the window open with the edits, and writes no cell
			Assert.True(closing.Cancel);
			Assert.Equal(2f, project.Provide(MatrixType.Matrix2MAO)[0, 0]);
			cells.Rows[1][1] = "-3";
			cells.Rows[2][1] = "-4";
			Call(grid, "FormGraphDataGrid_Closing", grid, new System.ComponentModel.CancelEventArgs());
			yes.Stop();
			error.Stop();
			Assert.Equal(new[] { 3f, -4f }, new[] { project.Provide(MatrixType.Matrix2MAO)[0, 0], project.Provide(MatrixType.Matrix2MAO)[2, 0] });
		}

		[Fact]
		public void ResultsMenuAndTreeOpenEveryViewWithTheComputedValues()
		{
			Project project = NewProject();
			global::Peltatec.Peltatec main = MainWindow.Instance;
			GraphAdaptatorList all = project.getGraphAdaptatorList();
			Func<GraphAdaptator, bool> opened = a => a is GraphAdaptatorBalance ? Get<Hashtable>(a, "_formMap").Count > 0 : a.Opened;

			// Results menu: every entry, every representation its dialog offers
			string[] entries = { "InfluenceMIDI", "InfluencePlan", "InfluenceRelationMIDI", "InfluenceBN", "InfluenceMa", "InfluenceRelationMA",
				"Matrix1MAO", "2MAO", "Matrix3MAO", "Diverge1DAA", "Diverge2DAA", "Diverge3DAA", "Converge1CAA", "Converge2CAA", "Converge3CAA",
				"Ambivalencence", "ObjectivePlanDistance" };
			foreach (string entry in entries.Select(e => "menuItemResult" + e + "_Click").Concat(new[] { "menuItemNetActors_Click", "menuItemDataMatrixAA_Click", "menuItemDataMatrixAO_Click" }))
				for (int n = 0, count = 1; n < count; n++)
				{
					Timer ok = Answer("DialogRepresentationSelection", f =>
					{
						ComboBox choice = Get<ComboBox>(f, "comboBoxChooseAdaptator");
						count = Math.Max(1, choice.Items.Count);
						if (choice.Items.Count > 1) choice.SelectedIndex = n;
						Call(f, "buttonOk_Click", null, EventArgs.Empty);
					});
					Call(main, entry, null, EventArgs.Empty);
					ok.Stop();
				}
			Assert.Empty(all.Cast<GraphAdaptator>().Where(a => a.MatrixType != MatrixType.MatrixAFC && !opened(a)).Select(a => a.GetType().Name));

			// Grids show the computed matrix in their first rows and columns (diagonal of BN left blank)
			foreach (GraphAdaptatorDataGrid a in all.OfType<GraphAdaptatorDataGrid>().Where(a => a.Opened))
			{
				MatrixDefault m = project.Provide(a.MatrixType == MatrixType.Matrix2MAOR ? MatrixType.Matrix2MAO : a.MatrixType);
				DataTable table = Get<DataTable>(a.LnkGraph, "_dataTable");
				for (int i = 0; i < m.Height; i++)
					for (int j = 0; j < m.Width; j++)
						if (!(a.MatrixType == MatrixType.MatrixBN && i == j))
							Assert.InRange(float.Parse((string)table.Rows[i][j + 1]) - m[i, j], -0.5f, 0.5f);
			}
			// Maps and graphs are labelled with the actors, or the objectives, or both
			Assert.Equal(new[] { "GOV", "UNI", "FIRM" }, Get<Graphic2DTextList[]>(project.getGraphAdaptatorList(MatrixType.VectorI)[0].LnkGraph, "_graphic2DList")[0].Cast<Graphic2DText>().Select(l => l.Text));
			Assert.Equal(new[] { "GOV", "UNI", "FIRM", "TAX", "JOBS" }, Get<Graphic2DTextList[]>(project.getGraphAdaptatorList(MatrixType.Matrix3MAO)[3].LnkGraph, "_graphic2DList")[0].Cast<Graphic2DText>().Select(l => l.Text));
			Assert.Equal(new[] { "TAX", "JOBS" }, Get<Graphic2DTextList>(project.getGraphAdaptatorList(MatrixType.Matrix2COO)[1].LnkGraph, "_graphic2DList").Cast<Graphic2DText>().Select(l => l.Text));
			// The 2MAO balance of TAX: GOV and FIRM in favour, UNI against; moving UNI puts it in favour too
			FormGraphBalance balance = (FormGraphBalance)Get<Hashtable>(project.getGraphAdaptatorList(MatrixType.Matrix2MAOR)[2], "_formMap")[0];
			object[] plates = Get<object[]>(balance, "_plate");
			Func<object, string, bool> inside = (plate, name) => (bool)Call(plate, "NameInside", name);
			Assert.True(inside(plates[0], "GOV") && inside(plates[0], "FIRM") && inside(plates[1], "UNI"));
			Get<ComboBox>(balance, "comboBoxActors").Text = "UNI";
			Call(balance, "buttonActorMove_Click", null, EventArgs.Empty);
			Assert.True(inside(plates[0], "UNI"));
			// Its export to Word draws it without the clipboard
			balance.SendToWord();

			// Navigation tree: a double-click on every leaf under Data and Results opens its view again
			CloseViews();
			TreeView tree = Get<TreeView>(main, "treeViewNavigation");
			Func<TreeNode, IEnumerable<TreeNode>> leaves = null;
			leaves = node => node.Nodes.Count == 0 ? new[] { node } : node.Nodes.Cast<TreeNode>().SelectMany(leaves);
			Timer answer = Answer("DialogRepresentationSelection", f => Call(f, "buttonOk_Click", null, EventArgs.Empty));
			foreach (TreeNode leaf in leaves(tree.Nodes[5]).Skip(2).Concat(leaves(tree.Nodes[7])))
			{
				tree.SelectedNode = leaf;
				Call(main, "treeViewNavigation_DoubleClick", tree, EventArgs.Empty);
			}
			answer.Stop();
			Assert.Empty(all.Cast<GraphAdaptator>().Where(a => a.MatrixType != MatrixType.MatrixAFC && !opened(a)).Select(a => a.GetType().Name));
		}

		[Fact]
		public void PlanLabelsStayInsideTheZoneApartAndHoverAndClickFindThem()
		{
			Project project = NewProject();
			GraphAdaptator adaptator = project.getGraphAdaptatorList(MatrixType.VectorI)[0];
			adaptator.adaptData();
			FormGraphPlan plan = (FormGraphPlan)adaptator.LnkGraph;
			// Two labels on the same point and one far away: the annealing (seeded by the clock) parts the two,
			// though not always to no overlap at all
			Graphic2DTextList points = new Graphic2DTextList();
			points.Add("FIRST", 0, 0);
			points.Add("SECOND", 0, 0);
			points.Add("THIRD", 1, 1);
			plan.LabelsClear();
			plan.LabelsAdd(points);
			Paint(plan, GraphAdaptatorPlan.Font, 0, 0);
			Graphic2DTextList labels = Get<Graphic2DTextList>(plan, "_bestLabelDisposition");
			Assert.True((float)Call(plan, "SurfaceCoveredBy", labels[0], labels, 0, 0) < labels.Get(0).Width * labels.Get(0).Height);
			// Three labels far apart: each stays inside the zone, clear of the others
			points = new Graphic2DTextList();
			points.Add("FIRST", 0, 0);
			points.Add("SECOND", 1, 0);
			points.Add("THIRD", 0.5f, 1);
			plan.LabelsClear();
			plan.LabelsAdd(points);
			Paint(plan, GraphAdaptatorPlan.Font, 0, 0);
			labels = Get<Graphic2DTextList>(plan, "_bestLabelDisposition");
			foreach (Graphic2DText label in labels)
			{
				Rectangle zone = Get<Rectangle>(label, "_bounds");
				Assert.True(zone.Contains(Rectangle.Round(new RectangleF(label.LabelPosition, label.Size))), label.Text);
				Assert.Equal(0f, (float)Call(plan, "SurfaceCoveredBy", label, labels, labels.IndexOf(label), 0));
			}

			List<string> clicked = new List<string>();
			plan.ClicStringDelegate = name => clicked.Add(name);
			plan.ClicDelegate = index => clicked.Add(index.ToString());
			foreach (Graphic2DText label in labels)
			{
				MouseAt(plan, "graphPanel_MouseMove", label);
				Assert.Equal(labels.IndexOf(label), Get<int>(plan, "_selectedLabel"));
				MouseAt(plan, "OnMouseDown", label);
			}
			Assert.Equal(new[] { "FIRST", "0", "SECOND", "1", "THIRD", "2" }, clicked);
			Assert.Null(labels.GetDataAt(-5, -5));
			// Zoom in: a panel half as large again
			Panel panel = Get<Panel>(plan, "graphPanel");
			int width = panel.Width;
			Call(plan, "ButtonZoomPlus_Click", null, EventArgs.Empty);
			Assert.Equal(width * 3 / 2, panel.Width);
		}

		[Fact]
		public void NumberedLabelsOfTheAfcMapAndTheObjectiveGraphOpenTheirOwnActorOrObjective()
		{
			Project project = NewProject();
			GraphAdaptator afc = project.getGraphAdaptatorList(MatrixType.Matrix3MAO)[3];
			afc.adaptData();
			FormGraphPlan map = (FormGraphPlan)afc.LnkGraph;
			// Map settings: numbered labels
			Timer number = Answer("DialogRepresentationSelection", f =>
			{
				Get<ComboBox>(f, "comboBoxLibeléLong").Text = MainWindow.Msg("Numero");
				Call(f, "buttonOk_Click", null, EventArgs.Empty);
			});
			ClickToolButton(map, "toolBarButtonView", "toolBarPlan_ButtonClick");
			number.Stop();
			Assert.Equal(new[] { "A0", "A1", "A2", "O0", "O1" }, Get<Graphic2DTextList[]>(map, "_graphic2DList")[0].Cast<Graphic2DText>().Select(l => l.Text));

			string opened = null;
			Timer actor = Answer("DialogActor", f => { opened = Get<TextBox>(f, "ShortLabel").Text; f.Close(); });
			Timer objective = Answer("DialogObjective", f => { opened = Get<TextBox>(f, "textBoxShortName").Text; f.Close(); });
			Paint(map, GraphAdaptatorPlan.Font, 0, 0);
			Graphic2DTextList labels = Get<Graphic2DTextList>(map, "_bestLabelDisposition");
			MouseAt(map, "OnMouseDown", labels["A1"]);
			Assert.Equal("UNI", opened);
			MouseAt(map, "OnMouseDown", labels["O1"]);
			Assert.Equal("JOBS", opened);
			// The eigenvalue button shows the inertia of the axes, which adds up to 100 %
			Call(map, "buttonVP_Click", null, EventArgs.Empty);
			DataTable inertia = Get<DataTable>(MainWindow.Instance.MdiChildren.OfType<FormGraphDataGrid>().Last(), "_dataTable");
			Assert.Equal(100f, float.Parse((string)inertia.Rows[inertia.Rows.Count - 1][3]), 1);

			// The graph of net distances between objectives, numbered through its settings, which show the
			// current shadow and link value options
			GraphAdaptator coodoo = project.getGraphAdaptatorList(MatrixType.Matrix2COO)[1];
			coodoo.adaptData();
			FormGraphLayout graph = (FormGraphLayout)coodoo.LnkGraph;
			GraphAdaptatorGraph.ShowShadows = false;
			bool shadows = true, weights = false;
			number = Answer("DialogRepresentationSelection", f =>
			{
				shadows = Get<CheckBox>(f, "checkBoxShadowsGraph").Checked;
				weights = Get<CheckBox>(f, "checkBoxGraphWeights").Checked;
				Get<ComboBox>(f, "comboBoxLibelleLongGraph").Text = MainWindow.Msg("Numero");
				Call(f, "buttonOk_Click", null, EventArgs.Empty);
			});
			ClickToolButton(graph, "toolBarButtonView", "toolBarPlan_ButtonClick");
			number.Stop();
			Assert.False(shadows);
			Assert.True(weights);
			Paint(graph);
			opened = null;
			MouseAt(graph, "OnMouseDown", Get<Graphic2DTextList>(graph, "_bestLabelDisposition")["O1"]);
			actor.Stop();
			objective.Stop();
			Assert.Equal("JOBS", opened);
		}

		[Fact]
		public void HistogramShowsTheMobilisationAndItsSortButtonsOrderTheBars()
		{
			Project project = NewProject();
			GraphAdaptatorHisto.LongTitle = DialogRepresentationSelection.RepresentationType.shortRepresentation;
			GraphAdaptator adaptator = project.getGraphAdaptatorList(MatrixType.Matrix2MAOR)[1];
			adaptator.adaptData();
			FormGraphHisto histo = (FormGraphHisto)adaptator.LnkGraph;
			Func<string> bars = () => string.Join(" ", Get<ArrayList>(Get<object>(histo, "_histogram"), "_lst").Cast<object>().Select(bar =>
				bar.GetType().GetProperty("Text").GetValue(bar) + ":" + bar.GetType().GetProperty("Item").GetValue(bar, new object[] { 0 }) + "/" + bar.GetType().GetProperty("Item").GetValue(bar, new object[] { 1 })));
			// TAX: 2 and 1 in favour, 3 against; JOBS: 4 and 2 in favour, 1 against
			Assert.Equal("TAX:3/3 JOBS:6/1", bars());
			ClickToolButton(histo, "toolBarButtonSort", "toolBarHisto_ButtonClick");
			Assert.Equal("JOBS:6/1 TAX:3/3", bars());
			ClickToolButton(histo, "toolBarButtonSortBlue", "toolBarHisto_ButtonClick");
			Assert.Equal("TAX:3/3 JOBS:6/1", bars());
			ClickToolButton(histo, "toolBarButtonSortGlobal", "toolBarHisto_ButtonClick");
			Assert.Equal("JOBS:6/1 TAX:3/3", bars());
			ClickToolButton(histo, "toolBarButtonSortConflict", "toolBarHisto_ButtonClick");
			Assert.Equal("TAX:3/3 JOBS:6/1", bars());
			// A second click sorts the other way
			ClickToolButton(histo, "toolBarButtonSortGlobal", "toolBarHisto_ButtonClick");
			Assert.Equal("TAX:3/3 JOBS:6/1", bars());
		}

		[Fact]
		public void GraphPercentageAndNodeSelectionKeepTheStrongestLinksOfTheChosenActors()
		{
			Project project = NewProject();
			GraphAdaptator adaptator = project.getGraphAdaptatorList(MatrixType.Matrix2CAA)[2];
			adaptator.adaptData();
			FormGraphLayout graph = (FormGraphLayout)adaptator.LnkGraph;
			// 2CAA: GOV and FIRM converge on TAX (1.5), UNI and FIRM on JOBS (3)
			Func<string> links = () => string.Join(" ", Get<ArrayList>(graph, "_edge").Cast<Pair>().Select(e =>
				((Graphic2DText)((Pair)e.Second).First).Text + "-" + ((Graphic2DText)((Pair)e.Second).Second).Text + ":" + e.First));
			Assert.Equal("FIRM-UNI:3 FIRM-GOV:1.5", links());
			// Its export to Word draws it without the clipboard
			graph.SendToWord();
			Call(graph, "PercentCalc", "50%");
			Assert.Equal("FIRM-UNI:3", links());
			Call(graph, "PercentCalc", "100%");
			// Node selection: UNI left out
			Timer select = Answer("DialogNodeSelection", f =>
			{
				((DialogNodeSelection)f).CheckedListBox.SetItemChecked(1, false);
				f.DialogResult = DialogResult.OK;
			});
			ClickToolButton(graph, "toolBarButtonNodeSelect", "toolBarPlan_ButtonClick");
			select.Stop();
			Assert.Equal("FIRM-GOV:1.5", links());
			Assert.Equal(new[] { "GOV", "FIRM" }, Get<Graphic2DTextList>(graph, "_bestLabelDisposition").Cast<Graphic2DText>().Select(l => l.Text));
		}
	}
}
