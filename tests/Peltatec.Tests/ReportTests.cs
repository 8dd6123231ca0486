/*
 * Drives File > Generate report and File > Print through DialogGenerate, reaching its private
 * fields and methods by reflection. Each test puts a fresh project on the main window, opens the
 * dialog through a menu handler and ticks list items by their text. It then runs the dialog's
 * worker method on a second thread while the test thread answers the message boxes that method
 * raises. The Word file it writes is opened with the Open XML SDK and checked for validity,
 * paragraph styles, list numbering and the header. NewProject must come before OpenDialog, because
 * the dialog is read from that project's window map.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Validation;
using Xunit;
using W = DocumentFormat.OpenXml.Wordprocessing;

using static Peltatec.Tests.MainWindow;

namespace Peltatec.Tests
{
	/// <summary>
	/// File > Generate report and File > Print: DialogGenerate, its worker thread and the Word document it writes.
	/// </summary>
	public class ReportTests
	{
		/// <summary>
		/// Instance members that are not public, used to reach the main window's and the dialog's
		/// private fields and methods.
		/// </summary>
		const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

		/// <summary>A new project of the main window with actors, objectives, a participant and a synthesis.</summary>
		static Project NewProject()
		{
			Project project = new Project(MainWindow.Instance);
			// Puts the project into the main window's private field, so the menu handlers called
			// later act on this project and not on the one the window held before.
			typeof(global::Peltatec.Peltatec).GetField("project", Private).SetValue(MainWindow.Instance, project);
			project.ProjectName = "Energy";
			project.AddActor("GOV", "Government", "Sets the rules", new ArrayList { "Lower taxes" }, new ArrayList { "Budget" }, new ArrayList { "Slow" });
			project.AddActor("UNI", "Unions", "", new ArrayList(), new ArrayList(), new ArrayList());
			project.AddObjective("Full employment", "O1", "Jobs for all", "");
			project.AddUser("Ann", "Smith", "ann@example.org", "", "", "", "", "", "");
			project.Abstract = "The actors agree on employment.";
			return project;
		}

		/// <summary>Opens the dialog as the menu item does, unchecks "complete report" and checks the given items.</summary>
		static DialogGenerate OpenDialog(Project project, string menuHandler, params string[] items)
		{
			// The handler is called with a null sender; the dialog it opens is then expected to be
			// registered in the project's WndMap under its full class name.
			Call(MainWindow.Instance, menuHandler, null, EventArgs.Empty);
			DialogGenerate dialog = (DialogGenerate)project.WndMap["Peltatec.DialogGenerate"];
			Get<CheckBox>(dialog, "checkBoxEverything").Checked = false;
			// Every private CheckedListBox of the dialog is scanned. An item text found in no list
			// is ignored, and one found in two lists is checked in both.
			foreach (FieldInfo f in typeof(DialogGenerate).GetFields(Private).Where(f => f.FieldType == typeof(CheckedListBox)))
			{
				CheckedListBox list = (CheckedListBox)f.GetValue(dialog);
				for (int i = 0; i < list.Items.Count; i++)
					if (items.Contains(list.Items[i].ToString())) list.SetItemChecked(i, true);
			}
			return dialog;
		}

		/// <summary>
		/// What OK does once the file is chosen (ValidateGeneration after its save dialog): the dialog closes, the
		/// selection is read and the worker thread writes the report; its one message box, titled by the message named box, is answered here.
		/// </summary>
		static void Generate(DialogGenerate dialog, string file, string box = "CreationRapport")
		{
			// Setting the file name directly stands in for the save dialog that OK would show.
			typeof(DialogGenerate).GetField("_filename", Private).SetValue(dialog, file);
			dialog.Close();
			// The selection is gathered before the worker starts, as OK does, because the worker
			// writes only what this table holds.
			Call(dialog, "FillSelectedDataHashTable");
			Thread worker = new Thread(() => Call(dialog, "BuildWordReportThread"));
			worker.Start();
			List<Form> boxes = new List<Form>();
			DateTime end = DateTime.Now.AddMinutes(1);
			// Polls every 50 ms for at most one minute. On each pass, every newly visible message
			// box is recorded once and closed through BeginInvoke on its own thread, so a box
			// still open on the next pass is not counted again.
			while (!worker.Join(50) && DateTime.Now < end)
				foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
					if (f.GetType().Name == "MessageBoxForm" && f.Visible && !boxes.Contains(f))
					{
						boxes.Add(f);
						f.BeginInvoke(new MethodInvoker(f.Close));
					}
			// Fails if the minute ran out before the worker finished.
			Assert.False(worker.IsAlive);
			// only that message
			Assert.Equal(new[] { MainWindow.Msg(box) }, boxes.Select(f => f.Text));
			// the progress dialog was closed by the worker
			Assert.Null(Get<Form>(dialog, "_dialogProgress"));
		}

		static string NewFile()
		{
			// A new GUID gives each call its own file, so tests do not overwrite each other's
			// reports.
			return Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".doc");
		}

		static List<W.Paragraph> Paragraphs(WordprocessingDocument doc)
		{
			return doc.MainDocumentPart.Document.Body.Elements<W.Paragraph>().ToList();
		}

		[Fact]
		public void ReportHoldsTitlePageTocListsAndSynthesisAndValidates()
		{
			Project project = NewProject();
			DialogGenerate dialog = OpenDialog(project, "menuItemGenerateReport_Click", "List of actors", "Actor details",
				"List of objectives", "List of participants", "General summary");
			string file = NewFile();
			Generate(dialog, file);

			using (WordprocessingDocument doc = WordprocessingDocument.Open(file, false))
			{
				// Validation errors are mapped to their descriptions, so a failure lists them.
				Assert.Empty(new OpenXmlValidator().Validate(doc).Select(e => e.Description));
				List<W.Paragraph> paragraphs = Paragraphs(doc);
				// First throws if no paragraph has exactly this text, so a missing heading fails
				// the test here.
				Func<string, string> style = text => paragraphs.First(p => p.InnerText == text).ParagraphProperties.ParagraphStyleId.Val.Value;
				Func<string, bool> listed = text => paragraphs.First(p => p.InnerText == text).ParagraphProperties.NumberingProperties != null;
				// InnerText joins the runs with nothing between them, so the title reads "Peltatec
				// report" directly followed by "Energy".
				Assert.Equal("TitrePagedeGarde", style("Peltatec reportEnergy"));
				Assert.Contains(paragraphs, p => p.Descendants<W.FieldCode>().Any(c => c.Text.Contains("TOC \\o")));
				Assert.Equal("MicmacHeading1", style("Presentation of the workshop participants"));
				Assert.True(listed("Ann Smith"));
				Assert.Equal("MicmacHeading1", style("Presentation of the actors"));
				Assert.Equal("MicmacHeading2", style("List of actors"));
				// List entries put two spaces between the name and the short label, while the
				// detail heading on the next check uses one.
				Assert.True(listed("Government  (GOV)") && listed("Unions  (UNI)"));
				Assert.Equal("MicmacHeading4", style("Government (GOV)"));
				Assert.True(listed("Lower taxes") && listed("Budget") && listed("Slow"));
				Assert.Equal("MicmacHeading2", style("List of objectives"));
				Assert.True(listed("Full employment  (O1)"));
				// "Objective details" was left unchecked, so no heading with that text may appear.
				Assert.DoesNotContain(paragraphs, p => p.InnerText == "Objective details");
				Assert.Equal("MicmacHeading1", style("General summary"));
				Assert.Equal("MicmacBlockText", style("The actors agree on employment."));
				Assert.Equal("Peltatec - Energy", doc.MainDocumentPart.HeaderParts.Single().Header.InnerText);
			}

			// a target that cannot be opened for writing gives the error message, and the program goes on
			dialog = OpenDialog(NewProject(), "menuItemGenerateReport_Click", "List of actors");
			// A directory at the target path cannot be opened as a file, so the worker must report
			// "Erreur" and still end.
			Generate(dialog, Directory.CreateDirectory(NewFile()).FullName, "Erreur");
		}

		[Fact]
		public void PrintMenuHandsTheReportToThePrintCommandOnly()
		{
			// a stand-in for the opener that records the files it was handed
			string bin = Path.GetDirectoryName(Recorder("xdg-open", out string log));
			Project project = NewProject();
			string path = Environment.GetEnvironmentVariable("PATH");
			Environment.SetEnvironmentVariable("PATH", bin + ":" + path);
			try
			{
				DialogGenerate dialog = OpenDialog(project, "menuItemFilePrint_Click", "List of participants");
				string file = NewFile();
				Generate(dialog, file);
				// printed, not opened
				Assert.Equal(new[] { file }, File.ReadAllLines(log));
			}
			finally
			{
				// Restores PATH even when an assertion fails, so later tests see the original
				// search path.
				Environment.SetEnvironmentVariable("PATH", path);
			}
		}

		[Fact]
		public void ReportFileHoldsOneViewPerDialogItemAndWritesOnlyTheCheckedChapters()
		{
			Project project = NewProject();
			DialogGenerate dialog = OpenDialog(project, "menuItemGenerateReport_Click", "Map of order 1 convergences between actors");
			XmlDocument report = new XmlDocument();
			report.Load(MainWindow.Instance.ReportFile);
			IEnumerable<string> links = report.GetElementsByTagName("link").Cast<XmlNode>().Select(n => n.InnerText);
			// The expected items are those of seven result lists, the data list without its first
			// four entries, and two named messages. Sorting both sides ignores order but keeps
			// duplicates, so each view must appear exactly once.
			IEnumerable<string> items = new[] { "Result", "Plan", "Plandv", "Plancv", "Graph", "Graphcv", "Graphdv" }
				.SelectMany(l => Get<CheckedListBox>(dialog, "checkedListBox" + l).Items.Cast<string>())
				.Concat(Get<CheckedListBox>(dialog, "checkedListBoxData").Items.Cast<string>().Skip(4))
				.Concat(new[] { MainWindow.Msg("B2MAO"), MainWindow.Msg("B3MAO") });
			Assert.Equal(items.OrderBy(s => s), links.OrderBy(s => s));

			Call(dialog, "FillSelectedDataHashTable");
			string file = NewFile();
			WordDocumentEditor.DocumentEditor editor = new WordDocumentEditor.DocumentEditor(file);
			editor.LoadTemplate(MainWindow.Instance.TemplateFile, false);
			// Calling WriteDataFromXml on a fresh editor skips the worker thread and its title
			// page and table of contents, so only the chapter paragraphs remain to compare.
			Call(dialog, "WriteDataFromXml", editor);
			editor.Close();
			dialog.Close();
			using (WordprocessingDocument doc = WordprocessingDocument.Open(file, false))
			{
				// Empty paragraphs are dropped, so only the text of the headings and descriptions
				// is compared.
				string[] texts = Paragraphs(doc).Select(p => p.InnerText).Where(t => t != "").ToArray();
				Assert.Equal(new[] { "Convergences and divergences between actors", "Convergences", "Map of order 1 convergences between actors",
					"Map of order 1 convergences: actors that are close converge on many objectives." }, texts);
			}
		}
	}
}
