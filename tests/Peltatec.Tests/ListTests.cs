/*
 * Drives the actor, objective and user screens on the one main window that the whole test run
 * shares, the way the program's menus and buttons would. NewProject writes a fresh project into
 * the window's private project field, so the window's menu methods, and the lists they open, act
 * on that project. Get and Call then reach private controls and handlers through reflection. A
 * modal window blocks the test, so Answer is registered before the call that opens one and acts on
 * it from a timer tick. Newest finds exported files by their write time.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DocumentFormat.OpenXml.Packaging;
using Xunit;
using W = DocumentFormat.OpenXml.Wordprocessing;

using static Peltatec.Tests.MainWindow;

namespace Peltatec.Tests
{
	/// <summary>
	/// Actors, objectives and users: their dialogs and lists, driven as the main window joins them.
	/// </summary>
	public class ListTests
	{
		/// <summary>
		/// Instance fields that are not public, here the window's private project field.
		/// </summary>
		const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

		/// <summary>A new project of the main window, as File > New makes it.</summary>
		static Project NewProject()
		{
			// The project is built with the window as owner and then written into its project
			// field. It replaces whatever project an earlier test left there, and no close
			// question is asked.
			Project project = new Project(MainWindow.Instance);
			typeof(global::Peltatec.Peltatec).GetField("project", Private).SetValue(MainWindow.Instance, project);
			return project;
		}

		/// <summary>Answers the next modal window whose class is named typeName (until stopped).</summary>
		static Timer Answer(string typeName, Action<Form> act)
		{
			// A Windows Forms timer ticks through the message loop, and a modal dialog runs a loop
			// of its own. The tick therefore still fires while the test is blocked inside
			// ShowDialog or inside a handler that opened one. Polling every 50 ms lets the answer
			// be registered before that blocking call.
			Timer timer = new Timer() { Interval = 50 };
			timer.Tick += (s, e) =>
			{
				// The timer stops before act runs, so each Answer handles exactly one window. Only
				// a visible form whose class has exactly that name matches. Act may register a
				// further Answer for a window that its own click opens, as the empty-label and
				// import steps do.
				foreach (Form f in Application.OpenForms)
					if (f.GetType().Name == typeName && f.Visible) { timer.Stop(); act(f); return; }
			};
			timer.Start();
			return timer;
		}

		static Actor AddActor(Project project, string shortLabel, string longLabel)
		{
			// The description and all three lists are empty. Callers that need a description set
			// it on the returned actor.
			return project.AddActor(shortLabel, longLabel, "", new ArrayList(), new ArrayList(), new ArrayList());
		}

		static string Newest(string pattern, DateTime since)
		{
			// Exports are looked for in the __PeltatecTmp folder under the Personal folder. Only
			// files written at or after since count, newest first. If none match, the result is
			// null and the Open that follows throws. Callers take since one second before the
			// export, so files left by earlier tests are skipped.
			string folder = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + Path.DirectorySeparatorChar + "__PeltatecTmp";
			return new DirectoryInfo(folder).GetFiles(pattern).Where(f => f.LastWriteTime >= since)
				.OrderByDescending(f => f.LastWriteTime).Select(f => f.FullName).FirstOrDefault();
		}

		[Fact]
		public void ActorDialogAddsActorsGrowsMatricesRefusesEmptyLabelAndExportsToWord()
		{
			Project project = NewProject();
			// With one objective, 2MAO has a single column, which the width check further down
			// expects.
			project.AddObjective("Objective 1", "O1", "", "");
			// Data > Actors > Add
			DialogActor dialog = new DialogActor(project);
			// The dialog is shown without a modal loop, so the test can call its handlers
			// directly.
			dialog.Show();
			Get<TextBox>(dialog, "ShortLabel").Text = "GOV";
			Get<TextBox>(dialog, "LongLabel").Text = "Government";
			foreach (string goal in new[] { "Lower taxes", "Secure supply", "Jobs" })
			{
				Get<TextBox>(dialog, "textBoxGoal").Text = goal;
				// Each click reads textBoxGoal, so the text is set anew before every call.
				Call(dialog, "buttonAddGoal_Click", null, EventArgs.Empty);
			}
			// on the goals tab, the second goal moves up and the third is deleted; the numbers stay in order
			Get<TabControl>(dialog, "tabControl").SelectedIndex = 1;
			// Trace: the goals start as Lower taxes, Secure supply, Jobs. Up on index 1 swaps the
			// first two, then Delete on index 2 removes Jobs. The item text holds the number and
			// SubItems[1] the goal, so the list must read 1 Secure supply, 2 Lower taxes.
			ListView goals = Get<ListView>(dialog, "listViewGoal");
			goals.Items[1].Selected = true;
			Call(dialog, "buttonUp_Click", null, EventArgs.Empty);
			// The moved item may still be selected, so the selection is cleared first; otherwise
			// Delete would see two selected goals.
			goals.SelectedItems.Clear();
			goals.Items[2].Selected = true;
			Call(dialog, "buttonDeleteGoal_Click", null, EventArgs.Empty);
			Assert.Equal(new[] { "1 Secure supply", "2 Lower taxes" }, goals.Items.Cast<ListViewItem>().Select(i => i.Text + " " + i.SubItems[1].Text));
			// OK stores GOV, with its edited goals, in the project.
			Call(dialog, "buttonOK_Click", null, EventArgs.Empty);

			// Actors > List > Add: OK with an empty label shows the message and keeps the dialog open
			MainWindow.Instance.DataActorList();
			// The list is taken from the project's WndMap under its full type name, where the menu
			// call is expected to have put it.
			DialogActorList list = (DialogActorList)project.WndMap["Peltatec.DialogActorList"];
			bool stayed = false;
			// This is registered before buttonAdd_Click, which opens the actor dialog modally and
			// returns only once it closes. Inside, the message box answer is set before the first
			// OK, whose empty labels raise that box. A DialogResult still at None afterwards shows
			// the dialog stayed open. The second OK, with labels filled in, closes it.
			Answer("DialogActor", f =>
			{
				Answer("MessageBoxForm", m => m.Close());
				Get<Button>(f, "buttonOK").PerformClick();
				stayed = f.DialogResult == DialogResult.None;
				Get<TextBox>(f, "ShortLabel").Text = "UNI";
				Get<TextBox>(f, "LongLabel").Text = "Unions";
				Get<Button>(f, "buttonOK").PerformClick();
			});
			Call(list, "buttonAdd_Click", null, EventArgs.Empty);
			Assert.True(stayed);
			// SubItems[2] holds the short label in each row of the list.
			Assert.Equal(new[] { "GOV", "UNI" }, list.LView.Items.Cast<ListViewItem>().Select(i => i.SubItems[2].Text));
			list.Close();
			MatrixDefault mid = project.Provide(MatrixType.MatrixMID);
			MatrixDefault mao = project.Provide(MatrixType.Matrix2MAO);
			// Two actors and one objective give a 2 by 2 MID and a 2MAO of 2 rows by 1 column, so
			// adding an actor must grow both matrices.
			Assert.Equal(new[] { 2, 2, 2, 1 }, new[] { mid.Height, mid.Width, mao.Height, mao.Width });

			// The first OK kept the goal order edited on the goals tab with actor 0.
			Assert.Equal(new[] { "Secure supply", "Lower taxes" }, ((Actor)project.ActorList[0]).GoalObjList.Cast<string>());

			// Export to Word of one actor, from its details
			DateTime before = DateTime.Now.AddSeconds(-1);
			// Index 0 opens GOV's details. The dialog is never shown; only its export handler
			// runs.
			dialog = new DialogActor(project, 0);
			Call(dialog, "buttonExport_Click", null, EventArgs.Empty);
			// The file is opened read-only with the Open XML SDK, so the export must be a
			// WordprocessingML package whatever its extension.
			using (WordprocessingDocument doc = WordprocessingDocument.Open(Newest("*.doc", before), false))
			{
				// Only top-level paragraphs are read. InnerText joins all of a paragraph's runs,
				// which is why the title can be matched as one string.
				string[] lines = doc.MainDocumentPart.Document.Body.Elements<W.Paragraph>().Select(p => p.InnerText).ToArray();
				Assert.Contains("Government (GOV)", lines);
				Assert.Contains("Lower taxes", lines);
			}
		}

		[Fact]
		public void ActorListMovesAndSortsWithTheMatricesAndDeletesAfterConfirmation()
		{
			Project project = NewProject();
			project.AddObjective("Objective 1", "O1", "", "");
			foreach (string name in new[] { "A", "B", "C" })
				AddActor(project, name, "Actor " + name);
			// Each non-zero cell shows up after a move: MID[0,1] = 3 from A to B, MID[1,0] = 1
			// from B to A, and 2MAO[0,0] = 2 for A on the objective.
			project.Provide(MatrixType.MatrixMID)[0, 1] = 3;
			project.Provide(MatrixType.MatrixMID)[1, 0] = 1;
			project.Provide(MatrixType.Matrix2MAO)[0, 0] = 2;
			// UpdateAll computes MIDI from these values before it is read.
			project.UpdateAll();
			MatrixDefault midi = project.Provide(MatrixType.MatrixMIDI);
			// midi is fetched once and kept. The checks after the move read this same object, so
			// the move has to reorder it in place.
			float[] midiAB = { midi[0, 1], midi[1, 0] };
			// The list as Data > Actors > List builds it, shown on its own since the main window is
			// hidden here: a modal dialog then disables and enables it again.
			DialogActorList list = new DialogActorList(project);
			list.Show();
			list.LView.Items[0].Selected = true;
			// Down moves A from row 0 to row 1. The old MID[0,1] = 3 must then be at [1,0], the
			// old [1,0] = 1 at [0,1], and A's 2MAO value at row 1.
			Call(list, "buttonDown_Click", null, EventArgs.Empty);
			Assert.Equal("Actor A", list.LView.Items[1].SubItems[1].Text);
			Assert.Equal(new float[] { 3, 1, 2 }, new[] { project.Provide(MatrixType.MatrixMID)[1, 0],
				project.Provide(MatrixType.MatrixMID)[0, 1], project.Provide(MatrixType.Matrix2MAO)[1, 0] });
			// the computed MIDI follows the move
			Assert.Equal(midiAB, new[] { midi[1, 0], midi[0, 1] });

			// A-Z puts A first again, and its row and column go with it
			Call(list, "buttonSort_Click", null, EventArgs.Empty);
			// After the move the order was B, A, C. A-Z makes it A, B, C, so all three values
			// return to their first cells.
			Assert.Equal("Actor A", list.LView.Items[0].SubItems[1].Text);
			Assert.Equal(new float[] { 3, 1, 2 }, new[] { project.Provide(MatrixType.MatrixMID)[0, 1],
				project.Provide(MatrixType.MatrixMID)[1, 0], project.Provide(MatrixType.Matrix2MAO)[0, 0] });

			// B and C selected together; the confirmation is answered Yes
			list.LView.SelectedItems.Clear();
			list.LView.Items[1].Selected = true;
			list.LView.Items[2].Selected = true;
			// Setting DialogResult on a modal form closes it with that result. The answer is
			// registered before the delete call, which blocks on the confirmation.
			Answer("DialogConfirmation", f => f.DialogResult = DialogResult.Yes);
			Call(list, "buttonDelete_Click", null, EventArgs.Empty);
			list.Close();
			Assert.Equal("A", project.ActorList[0].ShortLabel);
			MatrixDefault mid = project.Provide(MatrixType.MatrixMID);
			MatrixDefault mao = project.Provide(MatrixType.Matrix2MAO);
			// Only A remains, so each matrix is 1 by 1, and A's 2MAO value of 2 survived the
			// removal of the other rows.
			Assert.Equal(new[] { 1, 1, 1, 1 }, new[] { mid.Height, mid.Width, mao.Height, mao.Width });
			Assert.Equal(2, mao[0, 0]);
		}

		[Fact]
		public void ActorListExportedToExcelIsImportedBackAsTheSameActors()
		{
			Project project = NewProject();
			// AddActor returns the new actor, so its Description can be set here; UNI keeps an
			// empty one.
			AddActor(project, "GOV", "Government").Description = "The state";
			AddActor(project, "UNI", "Unions");
			MainWindow.Instance.DataActorList();
			DialogActorList list = (DialogActorList)project.WndMap["Peltatec.DialogActorList"];
			DateTime before = DateTime.Now.AddSeconds(-1);
			// The list writes the workbook straight to a file, which Newest then finds by its
			// write time.
			list.ExportToExcel();
			list.Close();
			string file = Newest("*.xlsx", before);

			// The second project replaces the first in the window, so the list opened next belongs
			// to it and starts empty.
			Project other = NewProject();
			MainWindow.Instance.DataActorList();
			list = (DialogActorList)other.WndMap["Peltatec.DialogActorList"];
			// Mono's file dialog opens on the desktop folder, which a fresh account lacks.
			Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory));
			// The file dialog gets the file name, the column dialog keeps the columns it proposes.
			Answer("DialogForm", f =>
			{
				// The editable combo box is the file dialog's file name field. The column dialog
				// gets its own Answer before accept is clicked, since accepting leads to it.
				f.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
				Answer("DialogExcelFilePropertiesColumned", g => g.AcceptButton.PerformClick());
				f.AcceptButton.PerformClick();
			});
			// Blocks until both dialogs have been answered.
			list.ImportFromExcel();
			list.Close();
			Assert.Equal(new[] { "GOV", "UNI" }, other.ActorList.Cast<Actor>().Select(a => a.ShortLabel));
			Assert.Equal(new[] { "Government", "Unions" }, other.ActorList.Cast<Actor>().Select(a => a.LongLabel));
			// An actor with no description comes back with an empty string.
			Assert.Equal(new[] { "The state", "" }, other.ActorList.Cast<Actor>().Select(a => a.Description));
			// Imported actors go through the project, so MID is expected to have grown to 2
			// columns.
			Assert.Equal(2, other.Provide(MatrixType.MatrixMID).Width);
		}

		[Fact]
		public void ObjectiveListExportedToWordHoldsTheListAsATable()
		{
			Project project = NewProject();
			// The arguments are long label, short label, description and topic, in the order that
			// the reload check in ProjectTests reads them back.
			project.AddObjective("Peace", "P", "", "Security");
			// Objectives > List > Add: the dialog answers OK, so the list recomputes the matrices
			Answer("DialogObjective", f =>
			{
				Get<TextBox>(f, "textBoxLongName").Text = "Growth";
				Get<TextBox>(f, "textBoxShortName").Text = "G";
				Get<Button>(f, "buttonOK").PerformClick();
			});
			// The answer clicks buttonOK, so ShowDialog returns OK and Growth becomes the second
			// objective.
			Assert.Equal(DialogResult.OK, new DialogObjective(-1, project).ShowDialog());
			MainWindow.Instance.DataObjectiveList();
			DialogObjectiveList list = (DialogObjectiveList)project.WndMap["Peltatec.DialogObjectiveList"];
			DateTime before = DateTime.Now.AddSeconds(-1);
			Call(list, "buttonExportWord_Click", null, EventArgs.Empty);
			list.Close();
			using (WordprocessingDocument doc = WordprocessingDocument.Open(Newest("*.doc", before), false))
			{
				// Single throws unless the body holds exactly one top-level table.
				W.Table table = doc.MainDocumentPart.Document.Body.Elements<W.Table>().Single();
				// The first cells are a No. header and then one number per objective, counted from
				// 1. The second cell of the last row holds the long label Growth.
				Assert.Equal(new[] { "No.", "1", "2" }, table.Elements<W.TableRow>().Select(r => r.Elements<W.TableCell>().First().InnerText));
				Assert.Equal("Growth", table.Elements<W.TableRow>().Last().Elements<W.TableCell>().ElementAt(1).InnerText);
				// nothing that Word would refuse
				Assert.Empty(new DocumentFormat.OpenXml.Validation.OpenXmlValidator().Validate(doc));
			}
		}

		[Fact]
		public void UsersPrintTableHasOneRowPerUser()
		{
			Project project = NewProject();
			// Seven users with numbered first names, last names and companies; every other field
			// is empty.
			for (int i = 1; i <= 7; i++)
				project.AddUser("First" + i, "Last" + i, "", "", "", "Company" + i, "", "", "");
			// Follow-up > Users list > Print builds this table
			string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".docx");
			var editor = new WordDocumentEditor.DocumentEditor(file);
			editor.LoadTemplate(project.Template, false);
			project.UsersListTableExportToWord(editor);
			// Close is expected to write the document, since it is read back right after.
			editor.Close();
			using (WordprocessingDocument doc = WordprocessingDocument.Open(file, false))
			{
				// Descendants counts rows in any table of the body, nested ones included. Eight
				// means one header row plus the seven users.
				W.TableRow[] rows = doc.MainDocumentPart.Document.Body.Descendants<W.TableRow>().ToArray();
				Assert.Equal(8, rows.Length);
				// The last user row reads: number, last name, first name, an empty cell, company,
				// and a final empty cell.
				Assert.Equal(new[] { "7", "Last7", "First7", "", "Company7", "" }, rows[7].Elements<W.TableCell>().Select(c => c.InnerText));
			}
		}

		[Fact]
		public void AutomaticCreationAddsNumberedActorsAndObjectives()
		{
			Project project = NewProject();
			// One actor already exists, so the numbering is expected to go on from A2.
			AddActor(project, "A1", "Actor 1");
			FormCreateActorForTest actors = new FormCreateActorForTest(project, MainWindow.Instance);
			actors.Show();
			// A value of 3 adds three actors: A2, A3 and A4.
			Get<NumericUpDown>(actors, "numericUpDownNumber").Value = 3;
			Call(actors, "buttonOK_Click", null, EventArgs.Empty);
			FormCreateObjectiveForTest objectives = new FormCreateObjectiveForTest(project, MainWindow.Instance);
			objectives.Show();
			Get<NumericUpDown>(objectives, "numericUpDownNumber").Value = 2;
			Call(objectives, "buttonOK_Click", null, EventArgs.Empty);
			Assert.Equal(new[] { "A1", "A2", "A3", "A4" }, project.ActorList.Cast<Actor>().Select(a => a.ShortLabel));
			Assert.Equal(new[] { "Objective 1", "Objective 2" }, project.ObjectiveList.Cast<Objective>().Select(o => o.LongLabel));
			MatrixDefault mao = project.Provide(MatrixType.Matrix2MAO);
			// A 2MAO of four actors by two objectives shows that both automatic creations grew the
			// matrix.
			Assert.Equal(new[] { 4, 2 }, new[] { mao.Height, mao.Width });
		}
	}
}
