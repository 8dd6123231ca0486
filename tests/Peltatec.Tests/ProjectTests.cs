/*
 * Covers a project's life on the shared main window: creating and naming it, saving and reopening
 * it, closing it, refusing bad files, the general synthesis, the simulation and the derived
 * matrices. Window empties the window's private project field and greys the menus. Sample then
 * installs three actors and two objectives with fixed MID and 2MAO values and computes the other
 * matrices. Modal dialogs are answered from a timer registered before the blocking call. LoadFile
 * and the menu handlers are reached through reflection. Matrices are compared through Values, row
 * by row and rounded.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Xunit;

using static Peltatec.Tests.MainWindow;

namespace Peltatec.Tests
{
	/// <summary>
	/// Projects: New, Open, Save, Close, project name, general synthesis and simulation, driven as the main window joins them.
	/// </summary>
	public class ProjectTests
	{
		/// <summary>
		/// Instance fields that are not public, used for the window's project field.
		/// </summary>
		const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

		/// <summary>The main window with no project open, as at start-up.</summary>
		static global::Peltatec.Peltatec Window()
		{
			var main = MainWindow.Instance;
			// All tests share one window, so the project an earlier test left is removed and the
			// menus are set to their no-project state.
			typeof(global::Peltatec.Peltatec).GetField("project", Private).SetValue(main, null);
			main.InactivateMenu();
			return main;
		}

		/// <summary>Three actors and two objectives; the MID and 2MAO below are those worked by hand in DerivedMatrices.</summary>
		static Project Sample(global::Peltatec.Peltatec main)
		{
			Project p = new Project(main);
			// The project is installed and the menus activated before any data is added.
			typeof(global::Peltatec.Peltatec).GetField("project", Private).SetValue(main, p);
			main.ActivateMenu();
			p.ProjectName = "Sample";
			foreach (string a in new[] { "A1", "A2", "A3" })
				p.AddActor(a, "Actor " + a, "about " + a, new ArrayList { "goal " + a }, new ArrayList { "strength " + a }, new ArrayList { "weakness " + a });
			((Actor)p.ActorList[0]).AddInterview("Ann", "Bob", new DateTime(2020, 1, 2), "talk", "chief", "", "Corp");
			p.AddObjective("Objective 1", "O1", "first", "Tax");
			p.AddObjective("Objective 2", "O2", "", "Jobs");
			float[,] mid = { { 0, 2, 1 }, { 1, 0, 0 }, { 0, 1, 0 } };
			float[,] mao = { { 2, -1 }, { 0, 3 }, { 2, 1 } };
			// One 3 by 3 loop fills both matrices; 2MAO has only two columns, hence j < 2.
			for (int i = 0; i < 3; i++)
				for (int j = 0; j < 3; j++)
				{
					p.Provide(MatrixType.MatrixMID)[i, j] = mid[i, j];
					if (j < 2) p.Provide(MatrixType.Matrix2MAO)[i, j] = mao[i, j];
				}
			// Fills the derived matrices that later tests read (MIDI, MA, 3MAO, 1CAA) from the two
			// entered ones.
			p.ComputeAllMAtrix();
			return p;
		}

		/// <summary>Answers the next modal window whose class is named typeName.</summary>
		static void Answer(string typeName, Action<Form> act)
		{
			// The same polling answer as in ListTests: a Windows Forms timer keeps ticking inside
			// a modal loop, stops on the first visible form of that class, and then acts. Unlike
			// that one, it returns nothing.
			Timer timer = new Timer() { Interval = 50 };
			timer.Tick += (s, e) =>
			{
				foreach (Form f in Application.OpenForms)
					if (f.GetType().Name == typeName && f.Visible) { timer.Stop(); act(f); return; }
			};
			timer.Start();
		}

		static string TempFile()
		{
			// Each call gives a new name, so saved files never collide. The files are not deleted.
			return Path.Combine(Path.GetTempPath(), "peltatec-" + Guid.NewGuid() + ".xml");
		}

		static float[] Values(MatrixDefault m)
		{
			// Enumerating the data yields the matrix row by row, as the expected arrays show: 2MAO
			// (2 -1)(0 3)(2 1) gives 2, -1, 0, 3, 2, 1. Rounding to three places lets computed
			// values such as 1.8 compare equal to float literals.
			return m.Data.Cast<float>().Select(v => (float)Math.Round(v, 3)).ToArray();
		}

		[Fact]
		public void FileNewAsksTheNameAndCancelKeepsNoProject()
		{
			var main = Window();
			// The answer is registered first, because FileNewProject blocks on the name dialog.
			Answer("DialogProjectName", f => ((Button)f.CancelButton).PerformClick());
			// Cancel yields no project, and the Data menu stays disabled.
			Assert.Null(main.FileNewProject());
			Assert.False(Get<MenuItem>(main, "menuItemData").Enabled);

			Answer("DialogProjectName", f => { f.Controls["textBoxProjectName"].Text = "Workshop"; ((Button)f.AcceptButton).PerformClick(); });
			Project p = main.FileNewProject();
			Assert.Equal("Workshop", p.ProjectName);
			// The title is the program name and the project name joined by two spaces, a dash and
			// two spaces.
			Assert.Equal("Peltatec  -  Workshop", main.Text);
			Assert.True(Get<MenuItem>(main, "menuItemData").Enabled);

			// Data > Project name
			Answer("DialogProjectName", f => { f.Controls["textBoxProjectName"].Text = "Renamed"; ((Button)f.AcceptButton).PerformClick(); });
			// Renaming goes through the same dialog and updates both the project and the title.
			main.DataProjectName();
			Assert.Equal("Renamed", p.ProjectName);
			Assert.Equal("Peltatec  -  Renamed", main.Text);
		}

		[Fact]
		public void SavedProjectOpensWithTheSameDataAndTheResultsMenu()
		{
			var main = Window();
			Project saved = Sample(main);
			saved.AddUser("Eve", "Lee", "eve@lee", "123", "Main street", "Corp", "Mayor", "Chair", "none");
			saved.Abstract = "Summary";
			((Actor)saved.ActorList[1]).AddInterview("Dan", "Bob", new DateTime(2020, 1, 3), "call", "", "", "");
			string file = TempFile();
			saved.FileName = file;
			// File > Save on a project that has a file name
			main.FileSaveProject();
			Assert.False(saved.HasChanged);

			// No answer is registered, because a project that was just saved is expected to close
			// without a question.
			main.FileCloseCurrentProject();
			// LoadFile is private and takes the path.
			Call(main, "LoadFile", file);
			Project p = Get<Project>(main, "project");
			// The file must yield a new Project object.
			Assert.NotSame(saved, p);
			Assert.False(p.HasChanged);
			// A loaded project enables the Results menu.
			Assert.True(Get<MenuItem>(main, "menuItemResult").Enabled);
			Assert.Equal("Sample", p.ProjectName);
			Assert.Equal(new[] { "A1", "A2", "A3" }, p.ActorList.Cast<Actor>().Select(a => a.ShortLabel));
			Actor a1 = (Actor)p.ActorList[0];
			Assert.Equal(new object[] { "Actor A1", "about A1", "goal A1", "strength A1", "weakness A1" },
				new object[] { a1.LongLabel, a1.Description, a1.GoalObjList[0], a1.StrengthList[0], a1.WeaknessList[0] });
			Interview interview = a1.GetInterview(0);
			Assert.Equal(new object[] { "Ann", "Bob", new DateTime(2020, 1, 2), "talk", "chief", "Corp" },
				new object[] { interview.Interviewed, interview.Interviewer, interview.Date, interview.Content, interview.Function, interview.Company });
			// A2's interview has no function and no company, and takes none from A1's
			interview = ((Actor)p.ActorList[1]).GetInterview(0);
			// A missing value may come back as null or as an empty string; both count as empty
			// here.
			Assert.Equal(new[] { "Dan", "", "" }, new[] { interview.Interviewed, interview.Function ?? "", interview.Company ?? "" });
			Assert.Equal(new[] { "Objective 1/O1/first/Tax", "Objective 2/O2//Jobs" },
				p.ObjectiveList.Cast<Objective>().Select(o => o.LongLabel + "/" + o.ShortLabel + "/" + o.Description + "/" + o.Topic));
			User u = (User)p.UserList[0];
			Assert.Equal("Eve Lee eve@lee 123 Main street Corp Mayor Chair none", string.Join(" ",
				u.FirstName, u.LastName, u.Email, u.Telephone, u.Adress, u.Company, u.Profession, u.Role, u.Comment));
			Assert.Equal(Values(saved.Provide(MatrixType.MatrixMID)), Values(p.Provide(MatrixType.MatrixMID)));
			Assert.Equal(Values(saved.Provide(MatrixType.Matrix2MAO)), Values(p.Provide(MatrixType.Matrix2MAO)));
			// The derived 3MAO is compared too, so the reopened project must hold the same values
			// for it.
			Assert.Equal(Values(saved.Provide(MatrixType.Matrix3MAO)), Values(p.Provide(MatrixType.Matrix3MAO)));
			Assert.Equal("Summary", p.Abstract);
		}

		[Fact]
		public void FileThatBreaksTheSchemaIsRefusedAndTheOpenProjectStays()
		{
			var main = Window();
			Project open = Sample(main);
			string file = TempFile();
			open.SaveFile(file);
			Encoding latin1 = Encoding.GetEncoding("ISO-8859-1");
			// The file is read and written as ISO-8859-1 so the rest of it stays unchanged. A
			// numeric col cell becomes the text one, which the schema refuses.
			File.WriteAllText(file, File.ReadAllText(file, latin1).Replace("<col>1</col>", "<col>one</col>"), latin1);
			string caption = null;
			Answer("MessageBoxForm", f => { caption = f.Text; f.Close(); });
			Call(main, "LoadFile", file);
			// The error box's caption is Error followed by the path, and the project that was open
			// stays in place.
			Assert.Equal("Error " + file, caption);
			Assert.Same(open, Get<Project>(main, "project"));

			// A file saved after an actor was renamed as another: the duplicate is refused, then the load as a whole
			file = TempFile();
			open.SaveFile(file);
			// Both the short and the long label of A2 become those of A1. Two message boxes
			// follow: the first is closed, and its act registers the answer that reads the second
			// box's caption.
			File.WriteAllText(file, File.ReadAllText(file, latin1).Replace(">A2<", ">A1<").Replace("Actor A2", "Actor A1"), latin1);
			caption = null;
			Answer("MessageBoxForm", f => { f.Close(); Answer("MessageBoxForm", g => { caption = g.Text; g.Close(); }); });
			Call(main, "LoadFile", file);
			Assert.Equal("Error " + file, caption);
			Assert.Same(open, Get<Project>(main, "project"));
		}

		[Fact]
		public void CloseAsksToSaveWhenChanged()
		{
			var main = Window();
			Project p = Sample(main);
			Answer("DialogConfirmation", f => ((Button)f.CancelButton).PerformClick());
			// Sample leaves the project changed, so closing asks first; Cancel returns false and
			// keeps the project.
			Assert.False(main.FileCloseCurrentProject());
			Assert.Same(p, Get<Project>(main, "project"));

			// Closing the main window asks the same question
			var closing = new System.ComponentModel.CancelEventArgs();
			Answer("DialogConfirmation", f => ((Button)f.CancelButton).PerformClick());
			// The window's Closing handler is called with a CancelEventArgs. Cancel on the
			// question must set Cancel, so the window stays open.
			Call(main, "Peltatec_Closing", main, closing);
			Assert.True(closing.Cancel);

			// Yes on a project never saved goes to Save As; cancelling it keeps the project open
			Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory));
			// The save dialog needs the desktop folder to exist, as in the import test. Yes on a
			// project with no file name opens Save As. Its answer is registered before Yes is
			// clicked, and cancelling it keeps the project open.
			Answer("DialogConfirmation", f => { Answer("DialogForm", g => ((Button)g.CancelButton).PerformClick()); ((Button)f.AcceptButton).PerformClick(); });
			Assert.False(main.FileCloseCurrentProject());
			Assert.Same(p, Get<Project>(main, "project"));

			// Yes with a save that fails shows the error and keeps the project open
			p.FileName = Directory.CreateDirectory(TempFile()).FullName;
			// The error box's answer is set inside the confirmation answer, before Yes starts the
			// save that raises it.
			Answer("DialogConfirmation", f => { Answer("MessageBoxForm", g => g.Close()); ((Button)f.AcceptButton).PerformClick(); });
			Assert.False(main.FileCloseCurrentProject());
			Assert.Same(p, Get<Project>(main, "project"));

			string file = TempFile();
			p.FileName = file;
			// With a writable file name, Yes saves there and the close succeeds, which empties the
			// window's project field.
			Answer("DialogConfirmation", f => ((Button)f.AcceptButton).PerformClick());
			Assert.True(main.FileCloseCurrentProject());
			Assert.True(File.Exists(file));
			Assert.Null(Get<Project>(main, "project"));

			Project dropped = Sample(main);
			dropped.FileName = TempFile();
			// buttonNo is neither the accept nor the cancel button, so it is found by name. No
			// closes the project without writing the file.
			Answer("DialogConfirmation", f => Get<Button>(f, "buttonNo").PerformClick());
			Assert.True(main.FileCloseCurrentProject());
			Assert.False(File.Exists(dropped.FileName));
			Assert.Null(Get<Project>(main, "project"));
		}

		[Fact]
		public void GeneralSynthesisOfAProjectWithoutUsersIsSavedAndReloaded()
		{
			var main = Window();
			Project p = Sample(main);
			// Follow-up > General synthesis
			Call(main, "menuItemSynthese_Click", null, EventArgs.Empty);
			Form summary = (Form)p.WndMap["Peltatec.DialogGeneralSummary"];
			summary.Controls["textBoxSummary"].Text = "Shared view";
			// OK copies the text box into the project's Abstract.
			Call(summary, "buttonOK_Click", null, EventArgs.Empty);
			Assert.Equal("Shared view", p.Abstract);

			string file = TempFile();
			p.SaveFile(file);
			// No answer is set, so closing right after SaveFile is expected to ask nothing.
			main.FileCloseCurrentProject();
			Call(main, "LoadFile", file);
			Assert.Equal("Shared view", Get<Project>(main, "project").Abstract);
		}

		[Fact]
		public void SimulationReducesTheProjectAndEscapeRestoresIt()
		{
			var main = Window();
			Project p = Sample(main);
			// Cleared so the last check shows that leaving the simulation keeps the flag at false.
			p.HasChanged = false;
			// File > Simulation: actors A1 and A3, objectives of the theme "Tax"
			Call(main, "menuItemSimulation_Click", null, EventArgs.Empty);
			DialogSimulation d = (DialogSimulation)p.WndMap["Peltatec.DialogSimulation"];
			// Items 0 and 2 of the actor list are A1 and A3.
			Get<CheckedListBox>(d, "checkedListBoxActors").SetItemChecked(0, true);
			Get<CheckedListBox>(d, "checkedListBoxActors").SetItemChecked(2, true);
			Get<RadioButton>(d, "radioButtonEnjeu").Checked = true;
			// Item 0 of the theme list is Tax.
			Get<CheckedListBox>(d, "checkedListBoxThemes").SetItemChecked(0, true);
			// Back to objectives with none checked: the checked theme does not count, OK is refused
			Get<RadioButton>(d, "radioButtonObj").Checked = true;
			// With objectives chosen again and none of them checked, the theme check no longer
			// counts, so OK shows a message and changes nothing.
			Answer("MessageBoxForm", f => f.Close());
			Call(d, "buttonOK_Click", null, EventArgs.Empty);
			Assert.Equal(2, p.ObjectiveList.Count);
			Get<RadioButton>(d, "radioButtonEnjeu").Checked = true;
			// The reduction keeps A1 and A3: MID becomes (0 1)(0 0), and 2MAO keeps their O1
			// values, 2 and 2.
			Call(d, "buttonOK_Click", null, EventArgs.Empty);
			Assert.Equal(new[] { "A1", "A3" }, p.ActorList.Cast<Actor>().Select(a => a.ShortLabel));
			Assert.Equal(new[] { "O1" }, p.ObjectiveList.Cast<Objective>().Select(o => o.ShortLabel));
			Assert.Equal(new float[] { 0, 1, 0, 0 }, Values(p.Provide(MatrixType.MatrixMID)));
			Assert.Equal(new float[] { 2, 2 }, Values(p.Provide(MatrixType.Matrix2MAO)));
			// MIDI is recomputed for the two actors. With no third actor to pass through, it
			// equals the reduced MID.
			Assert.Equal(new float[] { 0, 1, 0, 0 }, Values(p.Provide(MatrixType.MatrixMIDI)));
			// Saving is disabled while a simulation runs.
			Assert.False(Get<MenuItem>(main, "menuItemFileSave").Enabled);

			// Leaving restores the actors, the objectives, all three matrices and HasChanged to
			// their values before the simulation, and enables saving again.
			Call(main, "buttonEscapeSimulation_Click", null, EventArgs.Empty);
			Assert.Equal(new[] { "A1", "A2", "A3" }, p.ActorList.Cast<Actor>().Select(a => a.ShortLabel));
			Assert.Equal(2, p.ObjectiveList.Count);
			Assert.Equal(new float[] { 0, 2, 1, 1, 0, 0, 0, 1, 0 }, Values(p.Provide(MatrixType.MatrixMID)));
			Assert.Equal(new float[] { 2, -1, 0, 3, 2, 1 }, Values(p.Provide(MatrixType.Matrix2MAO)));
			Assert.Equal(new float[] { 1, 3, 1, 1, 1, 1, 1, 1, 0 }, Values(p.Provide(MatrixType.MatrixMIDI)));
			Assert.False(p.HasChanged);
			Assert.True(Get<MenuItem>(main, "menuItemFileSave").Enabled);
		}

		/// <summary>
		/// MID rows (0 2 1) (1 0 0) (0 1 0): I = (4 2 2), D = (2 4 2), S = 8, R = (1/4 1/24 1/8), r* = (1.8 0.3 0.9).
		/// </summary>
		[Fact]
		public void DerivedMatricesOfASmallProjectAreThoseWorkedByHand()
		{
			Project p = Sample(Window());
			// The expected MIDI fits MID[i,j] plus, over each other actor k, min(MID[i,k],
			// MID[k,j]). For example, [0,1] = 2 + min(1,1) = 3, and [2,2] = 0 + min(1,0) +
			// min(0,1) = 0.
			Assert.Equal(new float[] { 1, 3, 1, 1, 1, 1, 1, 1, 0 }, Values(p.Provide(MatrixType.MatrixMIDI)));
			Assert.Equal(new float[] { 0, 2, 1, 1, 0, 1, 1, 1, 0 }, Values(p.Provide(MatrixType.MatrixMA)));
			// The expected 3MAO is 2MAO with each row scaled by that actor's r*: 1.8 × (2, -1) =
			// (3.6, -1.8), 0.3 × (0, 3) = (0, 0.9), and 0.9 × (2, 1) = (1.8, 0.9).
			Assert.Equal(new float[] { 3.6f, -1.8f, 0, 0.9f, 1.8f, 0.9f }, Values(p.Provide(MatrixType.Matrix3MAO)));
			// The expected 1CAA fits the number of objectives on which both actors score above
			// zero: A1 and A3 share O1 (2, 2), A2 and A3 share O2 (3, 1), and A1 and A2 share
			// none.
			Assert.Equal(new float[] { 0, 0, 1, 0, 0, 1, 1, 1, 0 }, Values(p.Provide(MatrixType.Matrix1CAA)));

			// The AFC map of 3MAO works on its own copy
			new CorrespondenceAnalysis(p.Provide(MatrixType.Matrix3MAO));
			Assert.Equal(new float[] { 3.6f, -1.8f, 0, 0.9f, 1.8f, 0.9f }, Values(p.Provide(MatrixType.Matrix3MAO)));
		}

		/// <summary>
		/// d(1,0) = 5 > d(1,2) + d(2,0) = 3: the correction constant is 5 - 2 - 1 = 2, so the map keeps 7, 3 and 4.
		/// Three items at distance 1 from each other are drawn at distance 1.
		/// </summary>
		[Fact]
		public void DistanceAnalysisCorrectsByTheTriangleConstant()
		{
			MatrixDefault d = new MatrixDefault(3, 3);
			// A symmetric distance matrix whose diagonal stays zero.
			d[0, 1] = d[1, 0] = 5;
			d[0, 2] = d[2, 0] = 1;
			d[1, 2] = d[2, 1] = 2;
			// The result holds one row of coordinates per item, and dist reads its first two
			// columns.
			MatrixDefault x = new DistanceAnalyse(d, false).AnalyseDistance();
			// Euclidean distance on the first two axes, rounded to two places.
			Func<int, int, double> dist = (i, j) => Math.Round(Math.Sqrt(Math.Pow(x[i, 0] - x[j, 0], 2) + Math.Pow(x[i, 1] - x[j, 1], 2)), 2);
			// Each distance grows by the constant 2. Since 7 = 3 + 4, the three points lie on one
			// line.
			Assert.Equal(new[] { 7.0, 3.0, 4.0 }, new[] { dist(0, 1), dist(0, 2), dist(1, 2) });

			// Three items at the same distance: the two tied eigenvalues give both axes, so the map is a triangle
			d[0, 1] = d[1, 0] = d[0, 2] = d[2, 0] = d[1, 2] = d[2, 1] = 1;
			// d is changed in place and then analysed again by a new DistanceAnalyse.
			x = new DistanceAnalyse(d, false).AnalyseDistance();
			Assert.Equal(new[] { 1.0, 1.0, 1.0 }, new[] { dist(0, 1), dist(0, 2), dist(1, 2) });
		}
	}
}
