/*
 * Checks the Excel and Word editors by round trip. A table is exported to a workbook, which is
 * found again on disk and read back. Column names and cell references are converted both ways. A
 * Word document is built on a blank template, and its paragraphs, styles and numbering definitions
 * are then read with the OpenXml SDK.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using Xunit;

namespace Peltatec.Tests
{
	public class ExcelDocumentEditorTests
	{
		/// <summary>
		/// The folder where the test expects the exported workbook to land; the lookup below takes
		/// the newest .xlsx written there after the export started.
		/// </summary>
		static string TmpFolder
		{
			get { return Environment.GetFolderPath(Environment.SpecialFolder.Personal) + Path.DirectorySeparatorChar + "__PeltatecTmp"; }
		}

		/// <summary>Writes a table as the list exports do, then reads the sheet back as the imports do.</summary>
		[Fact]
		public void ExportedTableIsReadBackWithItsUsedRange()
		{
			// One second earlier, so that a file stamped in the same second as the export still
			// passes the LastWriteTime filter.
			DateTime before = DateTime.Now.AddSeconds(-1);
			var writer = new ExcelDocumentEditor.DocumentEditor();
			writer.New(false);
			// The four-by-two array is placed starting at column 2, row 1.
			writer.ExportToExcel(new object[,] { { "Label", "Short" }, { "Government", "GOV" }, { "Unions", "2.5" }, { "Phone", "612345678" } }, 2, 1);
			// Adjusts each column's width separately over the given range; this runs before Close
			// so that the widths are part of the saved file.
			writer.AdjustsSeparetelyCellsWidth(2, 4);
			writer.Close();
			string file = new DirectoryInfo(TmpFolder).GetFiles("*.xlsx").Where(f => f.LastWriteTime >= before)
				.OrderByDescending(f => f.LastWriteTime).First().FullName;

			var reader = new ExcelDocumentEditor.DocumentEditor();
			reader.Open(false, file);
			System.Drawing.Rectangle used = reader.GetPossibleRectangle();
			// Rectangle(2, 1, 1, 3) gives Right = 3 and Bottom = 4, so the import below is called
			// with 2, 1, 4, 5.
			Assert.Equal(new System.Drawing.Rectangle(2, 1, 1, 3), used);
			object[,] cells = reader.ImportFromExcel(used.X, used.Y, used.Right + 1, used.Bottom + 1);
			reader.Close();
			// ImportFromExcel answers [column, row]
			Assert.Equal("Government", cells[0, 1]);
			// Column 1, row 1 of the imported block holds the second field of the "Government"
			// row.
			Assert.Equal("GOV", cells[1, 1]);
			Assert.Equal("2.5", cells[1, 2]);
			// A number of nine digits keeps them all
			Assert.Equal("612345678", cells[1, 3]);
		}

		[Fact]
		public void ColumnNamesAndCellReferencesConvertBothWays()
		{
			// Column indices are zero-based: 0 is A, 25 is Z and 26 rolls over to AA.
			Assert.Equal("A", ExcelDocumentEditor.DocumentEditor.IntToExcelColumn(0));
			Assert.Equal("Z", ExcelDocumentEditor.DocumentEditor.IntToExcelColumn(25));
			Assert.Equal("AA", ExcelDocumentEditor.DocumentEditor.IntToExcelColumn(26));
			Assert.Equal(26, ExcelDocumentEditor.DocumentEditor.ExcelColumnToInt("AA"));
			Assert.Equal(255, ExcelDocumentEditor.DocumentEditor.ExcelColumnToInt("IV"));
			var editor = new ExcelDocumentEditor.DocumentEditor();
			// Both parts come back zero-based: AB is column 27 and row 10 becomes 9.
			Assert.Equal(Tuple.Create(27, 9), editor.cellReferenceToIntValues("AB10"));
			// The reverse direction: column 2 and row 3 are written as C and 4.
			Assert.Equal("C4", editor.GetExcelCell(2, 3));
		}
	}

	public class WordDocumentEditorTests
	{
		/// <summary>A blank document used as the template.</summary>
		public static string BlankTemplate()
		{
			// A fresh GUID name keeps each template separate from every other run.
			string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".docx");
			using (WordprocessingDocument doc = WordprocessingDocument.Create(file, DocumentFormat.OpenXml.WordprocessingDocumentType.Document))
			{
				MainDocumentPart main = doc.AddMainDocumentPart();
				main.Document = new Document(new Body(new Paragraph()));
				// A settings part is added next to the body, so the template has one for the
				// editor to find.
				main.AddNewPart<DocumentSettingsPart>().Settings = new Settings();
			}
			return file;
		}

		[Fact]
		public void DocumentHoldsHeadingAndNumberedListsThatRestartAtOne()
		{
			string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".docx");
			// The editor is bound to its output file before any template is loaded.
			var editor = new WordDocumentEditor.DocumentEditor(file);
			editor.LoadTemplate(BlankTemplate(), false);
			editor.SetTextStyle("MicmacHeading1");
			editor.WriteLn("Actors");
			editor.SetTextStyle("MicmacBlockText");
			editor.Numbering(new List<string> { "Government", "Unions" });
			editor.Bulleting(new List<string> { "Strong" });
			editor.Numbering(new List<string> { "Citizens" });
			editor.Write("after");
			editor.Close();

			using (WordprocessingDocument doc = WordprocessingDocument.Open(file, false))
			{
				List<Paragraph> paragraphs = doc.MainDocumentPart.Document.Body.Elements<Paragraph>().ToList();
				Assert.Equal("MicmacHeading1", paragraphs[0].ParagraphProperties.ParagraphStyleId.Val.Value);
				Assert.Equal("Actors", paragraphs[0].InnerText);
				List<Paragraph> items = paragraphs.Where(p => p.ParagraphProperties != null && p.ParagraphProperties.NumberingProperties != null).ToList();
				Assert.Equal(new[] { "Government", "Unions", "Strong", "Citizens" }, items.Select(p => p.InnerText));
				int[] ids = items.Select(p => (int)p.ParagraphProperties.NumberingProperties.NumberingId.Val.Value).ToArray();
				// Both items of one Numbering call share a single numbering instance.
				Assert.Equal(ids[0], ids[1]);
				// Three calls give three instances: the first numbered list, the bullet list and
				// the second numbered list.
				Assert.Equal(3, ids.Distinct().Count());
				Numbering numbering = doc.MainDocumentPart.NumberingDefinitionsPart.Numbering;
				// Follows a paragraph's numbering id to its instance, then to that instance's
				// abstract definition, and returns that definition's first level.
				Func<int, Level> level = id => numbering.Elements<AbstractNum>().First(a => a.AbstractNumberId.Value ==
					numbering.Elements<NumberingInstance>().First(n => n.NumberID.Value == id).AbstractNumId.Val.Value).Elements<Level>().First();
				Assert.Equal(NumberFormatValues.Decimal, level(ids[0]).NumberingFormat.Val.Value);
				Assert.Equal(NumberFormatValues.Bullet, level(ids[2]).NumberingFormat.Val.Value);
				// The second numbered list has its own definition, which starts at 1 again rather
				// than going on at 3.
				Assert.Equal(1, level(ids[3]).StartNumberingValue.Val.Value);
				// later text does not land in the last item
				Assert.Equal("after", paragraphs.Last().InnerText);
				Assert.Null(paragraphs.Last().ParagraphProperties.NumberingProperties);
			}
		}
	}
}
