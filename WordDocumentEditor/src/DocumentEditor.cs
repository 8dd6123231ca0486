/*
 * Builds a Word document by copying a template to a working file, opening it with the Open XML SDK
 * and adding content at the end of its body, then saving it and, if asked, opening or printing it.
 * LoadTemplate must run first: it opens the package and sets mainPart, which every other instance
 * method uses, and Close must run last. Most writing methods work like a cursor: text goes into
 * the last paragraph of the body, and new_paragraph starts a fresh one just before the section
 * properties, copying the last paragraph's properties. AddTOC closes and reopens the package, so
 * element references taken before it no longer belong to the open document.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Text.RegularExpressions;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using System.Xml.Linq;
using DW = DocumentFormat.OpenXml.Drawing.Wordprocessing;
using OpenXmlPowerTools;

namespace WordDocumentEditor
{
    public partial class DocumentEditor
    {
        /// <summary>
        /// The open package. LoadTemplate sets it, and AddTOC replaces it with a freshly reopened
        /// one.
        /// </summary>
        WordprocessingDocument wordDocument;
        /// <summary>
        /// Main part of the package in wordDocument; it must be refreshed whenever wordDocument is.
        /// </summary>
        MainDocumentPart mainPart;
        /// <summary>
        /// Working file that the template is copied to, reopened by AddTOC, and opened or printed
        /// by Close and Print.
        /// </summary>
        string path;
        /// <summary>
        /// Set from LoadTemplate's visible argument; Close hands the file to the system's opener
        /// only when it is true.
        /// </summary>
        bool open_doc;

        /// <summary>
        /// Flag values are distinct powers of two, so they can be combined, e.g. Bold | Underline
        /// gives 0x05.
        /// </summary>
        public enum FontStyle
        {
            Normal = 0x00,
            Bold = 0x01,
            Italic = 0x02,
            Underline = 0x04
        }

        public enum TextAlignment
        {
            Left,
            Right,
            Center,
            Justify
        }

        /// <summary>
        /// Builds a working path inside a fixed folder under the user's Personal folder, named from
        /// the current time.
        /// </summary>
        public DocumentEditor()
        {
            DateTime date = DateTime.Now;
            string tmpFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + Path.DirectorySeparatorChar + "__PeltatecTmp";
            // The folder must exist before LoadTemplate copies the template into it.
            if (!Directory.Exists(tmpFolder)) Directory.CreateDirectory(tmpFolder);
            // Time fields are joined with no separators or zero padding, so hour 9 and minute 5
            // give "95" in the name.
            string fileName = date.Year + "" + date.Month + "" + date.Day + "" + date.Hour + "" + date.Minute + "" + date.Second + "" + date.Millisecond + ".doc";

            path = tmpFolder + Path.DirectorySeparatorChar + fileName;
        }

        /// <summary>
        /// The given file becomes the working path; LoadTemplate overwrites it with a copy of the
        /// template.
        /// </summary>
        public DocumentEditor(string filename)
        {
            path = filename;
        }

        /// <summary>
        /// Copies the template to the working path, opens the copy for editing as a plain document,
        /// links it back to the template, and makes sure the last paragraph has indentation and
        /// spacing objects. Returns the working path.
        /// </summary>
        public string LoadTemplate(string template, bool visible)
        {
            open_doc = visible;
            // Overwrite is on, so an existing file at the working path is replaced.
            File.Copy(template, path, true);
            wordDocument = WordprocessingDocument.Open(path, true);
            // Switches the package's content type from template to document, so the copy opens as
            // a normal document.
            wordDocument.ChangeDocumentType(WordprocessingDocumentType.Document);
            mainPart = wordDocument.MainDocumentPart;

            // The id "relationId1" ties this element to the external relationship added just below
            // under the same id.
            AttachedTemplate attachedTemplate = new AttachedTemplate() { Id = "relationId1" };
            // AddChild puts it where the settings schema expects it, not at the end.
            mainPart.DocumentSettingsPart.Settings.AddChild(attachedTemplate);
            // The template must already have a settings part, since it is used here with no null
            // check; the relationship points to the template as an absolute file URI.
            mainPart.DocumentSettingsPart.AddExternalRelationship("http://schemas.openxmlformats.org/officeDocument/2006/relationships/attachedTemplate", new Uri("file:///" + template, UriKind.Absolute), attachedTemplate.Id);

            // GetDrawingZoneInPixels reads Indentation and SpacingBetweenLines from the last
            // paragraph without null checks, so they are created here when missing.
            Paragraph p = last_paragraph();
            if (p == null)
            {
                // On an empty body, new_paragraph creates the first paragraph with both objects
                // already set.
                new_paragraph();
            }
            else
            {
                if (p.ParagraphProperties == null)
                {
                    p.ParagraphProperties = new ParagraphProperties();
                    p.ParagraphProperties.Indentation = new Indentation();
                    p.ParagraphProperties.SpacingBetweenLines = new SpacingBetweenLines();
                }
                else
                {
                    if (p.ParagraphProperties.Indentation == null) p.ParagraphProperties.Indentation = new Indentation();
                    if (p.ParagraphProperties.SpacingBetweenLines == null) p.ParagraphProperties.SpacingBetweenLines = new SpacingBetweenLines();
                }
            }

            return path;
        }

        /// <summary>
        /// Has the system print the file on disk with the "print" verb and waits for the handler to
        /// exit. Only saved content reaches the printer, and any failure ends in an information box
        /// rather than an exception.
        /// </summary>
        public void Print()
        {
            try
            {
                // Mono on Linux no longer hands a document to the desktop's opener by itself (it
                // answers Access denied), so there the opener, xdg-open, is named.
                System.Diagnostics.ProcessStartInfo Info = Environment.OSVersion.Platform == PlatformID.Unix ? new System.Diagnostics.ProcessStartInfo("xdg-open", "\"" + path + "\"") : new System.Diagnostics.ProcessStartInfo(path);
                Info.UseShellExecute = true;
                Info.Verb = "print";
                Info.RedirectStandardOutput = false;
                Info.CreateNoWindow = true;

                using (System.Diagnostics.Process proc = new System.Diagnostics.Process())
                {
                    proc.StartInfo = Info;
                    proc.Start();
                    // Blocks the caller until the print handler process exits.
                    proc.WaitForExit();
                }
            }
            catch
            {
                // Every exception ends here, including a missing handler for the print verb.
                System.Windows.Forms.MessageBox.Show("Impression annulée", @"Microsoft (r) Word", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Saves and closes the package; wordDocument and mainPart cannot be used afterwards.
        /// </summary>
        public void Close()
        {
            mainPart.Document.Save();

            wordDocument.Close();
            // As in Print, the opener is named under Linux.
            if (open_doc)
                if (Environment.OSVersion.Platform == PlatformID.Unix) System.Diagnostics.Process.Start("xdg-open", "\"" + path + "\"");
                else System.Diagnostics.Process.Start(path);
        }

        /// <summary>
        /// Starts a new paragraph at the end of the body, keeping the last paragraph's other
        /// properties, such as its style, but resetting indentation, spacing and numbering.
        /// </summary>
        Paragraph new_paragraph()
        {
            Paragraph p = new Paragraph();
            Paragraph last = last_paragraph();
            if (last != null)
                if (last.ParagraphProperties != null)
                    p.ParagraphProperties = (ParagraphProperties)last.ParagraphProperties.Clone();

            if (p.ParagraphProperties == null)
                p.ParagraphProperties = new ParagraphProperties();

            // Fresh, empty objects: later reads find them non-null with no attributes, which
            // GetDrawingZoneInPixels turns into its defaults.
            p.ParagraphProperties.Indentation = new Indentation();
            p.ParagraphProperties.SpacingBetweenLines = new SpacingBetweenLines();
            // Clearing numbering keeps a paragraph that follows a list item from joining that
            // list.
            p.ParagraphProperties.NumberingProperties = null;
            // Body paragraphs go before the section properties, which must stay last.
            mainPart.Document.Body.InsertBefore(p, mainPart.Document.Body.GetFirstChild<SectionProperties>());
            return p;
        }

        /// <summary>
        /// Descendants also reaches paragraphs inside table cells and returns null for a body with
        /// no paragraphs.
        /// </summary>
        Paragraph last_paragraph()
        {
            return mainPart.Document.Body.Descendants<Paragraph>().LastOrDefault();
        }

        /// <summary>
        /// Builds a cover page at the front of the body. Each PrependChild puts its element first,
        /// so the steps run in reverse: the page break is added first, the text paragraph before
        /// it, then 18 empty paragraphs before that. The final order is 18 empty paragraphs, the
        /// text, the page break, then the old content.
        /// </summary>
        public void FirstPage(string text)
        {
            //# First insert a single paragraph with a page break run
            Body body = mainPart.Document.Body;

            body.PrependChild(new DocumentFormat.OpenXml.Wordprocessing.Paragraph(
                                new DocumentFormat.OpenXml.Wordprocessing.Run(
                                    new DocumentFormat.OpenXml.Wordprocessing.Break()
                                    {
                                        Type = BreakValues.Page
                                    })));
            // The cover text takes a copy of the last paragraph's properties, so it gets the same
            // style.
            Paragraph last = last_paragraph();

            ParagraphProperties p = new ParagraphProperties();

            if (last != null)
                if (last.ParagraphProperties != null)
                    p = (ParagraphProperties)last.ParagraphProperties.Clone();

            //Insert text here
            string[] lines = Regex.Split(text, "\r?\n");
            // All lines share one paragraph: "a\nb" becomes a run "a", a run holding a line break,
            // and a run "b".
            DocumentFormat.OpenXml.Wordprocessing.Paragraph pr = new DocumentFormat.OpenXml.Wordprocessing.Paragraph();

            for (int l = 0; l < lines.Length; l++)
            {
                // A break comes before every line but the first, so there is no leading or
                // trailing break.
                if (l != 0) pr.Append(new DocumentFormat.OpenXml.Wordprocessing.Run(new DocumentFormat.OpenXml.Wordprocessing.Break()));
                pr.Append(new DocumentFormat.OpenXml.Wordprocessing.Run(new DocumentFormat.OpenXml.Wordprocessing.Text(lines[l])));
            }
            pr.ParagraphProperties = p;
            body.PrependChild(pr);

            // The empty paragraphs push the cover text down the page.
            for (int i = 0; i < 18; i++)
            {
                body.PrependChild(new DocumentFormat.OpenXml.Wordprocessing.Paragraph());
            }
        }

        /// <summary>
        /// Writes content into the first header part, adding a part if there is none. The text is
        /// prepended as a run to the header's first paragraph, so any existing header text follows
        /// it.
        /// </summary>
        public void Header(string content)
        {
            HeaderPart headerPart = mainPart.HeaderParts.FirstOrDefault();

            if (headerPart == null)
            {
                headerPart = mainPart.AddNewPart<HeaderPart>();
            }

            string rId = mainPart.GetIdOfPart(headerPart);

            Header header = headerPart.Header;
            if (header == null) header = new Header();

            Paragraph p = header.Descendants<Paragraph>().FirstOrDefault();

            if (p == null)
            {
                p = new Paragraph(new Run(new Text(content)));
                header.AppendChild(p);
            }
            else
                p.PrependChild(new Run(new Text(content)));

            ParagraphProperties pp = new ParagraphProperties();
            // The style id "En-tte" is used exactly as written.
            pp.ParagraphStyleId = new ParagraphStyleId() { Val = "En-tte" };

            // This replaces all of the paragraph's properties, not only its style.
            p.ParagraphProperties = pp;
        }

        /// <summary>
        /// Numbered list, one item per string; see generateBulletingNumering.
        /// </summary>
        public void Numbering(List<string> list)
        {
            generateBulletingNumering(list, 1);
        }

        /// <summary>
        /// Bulleted list, one item per string; see generateBulletingNumering.
        /// </summary>
        public void Bulleting(List<string> list)
        {
            generateBulletingNumering(list, 0);
        }

        void generateBulletingNumering(List<string> items, int kind)
        {
            // kind 1: numbered list, kind 0: bulleted list. Each call gets its own definition and
            // instance, so every list starts again at 1.
            NumberingDefinitionsPart numberingPart = mainPart.NumberingDefinitionsPart;
            // A document with no numbering part gets one, with an empty Numbering root.
            if (numberingPart == null) numberingPart = mainPart.AddNewPart<NumberingDefinitionsPart>();
            if (numberingPart.Numbering == null) numberingPart.Numbering = new DocumentFormat.OpenXml.Wordprocessing.Numbering();
            DocumentFormat.OpenXml.Wordprocessing.Numbering numbering = numberingPart.Numbering;

            // Next free ids: the highest existing id plus one. For example, abstract ids 0 and 3
            // give 4, and no abstract definitions give 0. For instances, none gives 1.
            int abstractId = numbering.Elements<AbstractNum>().Select(a => (int)a.AbstractNumberId.Value + 1).DefaultIfEmpty(0).Max();
            int numId = numbering.Elements<NumberingInstance>().Select(n => (int)n.NumberID.Value + 1).DefaultIfEmpty(1).Max();

            // One level (index 0) that starts at 1 and shows "1.", "2." and so on, or a bullet
            // character, with a left indent of 720 and a hanging indent of 360.
            AbstractNum abstractNum = new AbstractNum(
                new Level(
                    new StartNumberingValue() { Val = 1 },
                    new NumberingFormat() { Val = kind == 1 ? NumberFormatValues.Decimal : NumberFormatValues.Bullet },
                    new LevelText() { Val = kind == 1 ? "%1." : "\u2022" },
                    new LevelJustification() { Val = LevelJustificationValues.Left },
                    new PreviousParagraphProperties(new Indentation() { Left = "720", Hanging = "360" })
                ) { LevelIndex = 0 }
            ) { AbstractNumberId = abstractId };

            // Abstract definitions must come before numbering instances in this part, so the new
            // one goes after the last abstract definition, or first if there is none. The instance
            // is appended at the end.
            AbstractNum lastAbstract = numbering.Elements<AbstractNum>().LastOrDefault();
            if (lastAbstract != null) numbering.InsertAfter(abstractNum, lastAbstract);
            else numbering.PrependChild(abstractNum);
            numbering.Append(new NumberingInstance(new AbstractNumId() { Val = abstractId }) { NumberID = numId });

            // The body needs at least one paragraph, which LoadTemplate ensures. With an empty
            // list the loop does nothing, and only the new definitions and a trailing paragraph
            // are added.
            Paragraph p = null;
            foreach (string item in items)
            {
                // The first item goes into the current (last) paragraph, the others into new ones
                // that keep its style.
                p = p == null ? last_paragraph() : new_paragraph();
                if (p.ParagraphProperties == null) p.ParagraphProperties = new ParagraphProperties();
                p.ParagraphProperties.NumberingProperties = new NumberingProperties(
                    new NumberingLevelReference() { Val = 0 },
                    new NumberingId() { Val = numId });
                p.Append(new Run(new Text(item)));
            }
            // The trailing paragraph has its numbering cleared, so text written afterwards is not
            // part of the list.
            new_paragraph();
        }

        /// <summary>
        /// Writes text line by line: the first line goes into the current last paragraph and each
        /// later line into a new one. "a\r\nb\nc" adds "a" to the current paragraph and makes new
        /// paragraphs for "b" and "c"; a trailing newline adds an empty paragraph.
        /// </summary>
        void print_text(string text)
        {
            if (text == null) return;

            // The program joins lines with "\r\n", as on Windows; under Mono Environment.NewLine is
            // "\n" alone, so both are taken as line ends.
            string[] lines = Regex.Split(text, "\r?\n");
            Paragraph numberingParagraph = null;

            foreach (string line in lines)
            {
                if (numberingParagraph == null)
                {
                    numberingParagraph = last_paragraph();
                }
                else
                {
                    numberingParagraph = new_paragraph();
                }
                Run r = new Run();
                r.Append(new Text(line));
                numberingParagraph.Append(r);
            }
        }

        /// <summary>
        /// Writing stays in the last paragraph, so two Write calls continue the same line.
        /// </summary>
        public void Write(string text)
        {
            print_text(text);
        }

        /// <summary>
        /// After the text, a fresh paragraph is opened, so the next write starts a new line.
        /// </summary>
        public void WriteLn(string text)
        {
            print_text(text);
            new_paragraph();
        }

        public void NewLine()
        {
            new_paragraph();
        }

        /// <summary>
        /// n = 0 adds nothing.
        /// </summary>
        public void NewLine(uint n)
        {
            for (uint i = 0; i < n; i++)
                NewLine();
        }

        /// <summary>
        /// Adds a paragraph holding a page-break run before the section properties, then a new
        /// paragraph after it, so writing continues on the next page.
        /// </summary>
        public void Pagebreak()
        {
            Body body = mainPart.Document.Body;
            body.InsertBefore(new Paragraph(new Run(
                                   new Break()
                                   {
                                       Type = BreakValues.Page
                                   })
                      ), body.GetFirstChild<SectionProperties>());
            // The break paragraph has no properties, so this paragraph starts with new empty ones.
            new_paragraph();
        }

        /// <summary>
        /// Sets the paragraph style of the last paragraph. That paragraph must have properties;
        /// those made by new_paragraph and LoadTemplate always do.
        /// </summary>
        public void SetTextStyle(string style)
        {
            ParagraphProperties paragraphProperties = last_paragraph().ParagraphProperties;
            ParagraphStyleId paragraphStyleId = new ParagraphStyleId() { Val = style };
            paragraphProperties.ParagraphStyleId = paragraphStyleId;
        }

        /// <summary>
        /// Saves, closes and reopens the package so that the PowerTools XDocument view reads the
        /// current content, then has TocAdder add a table of contents at the first paragraph.
        /// </summary>
        public void AddTOC()
        {
            mainPart.Document.Save();
            wordDocument.Close();
            wordDocument.Dispose();

            wordDocument = WordprocessingDocument.Open(path, true);
            mainPart = wordDocument.MainDocumentPart;

            XDocument mainDocumentXDocument = mainPart.GetXDocument();
            // Despite its name, lastParagraph holds the first w:p element of the main document.
            XElement lastParagraph = mainDocumentXDocument.Descendants(W.p).FirstOrDefault();

            // The heading is "Sommaire" and the style argument is "Titre0".
            TocAdder.AddToc(
                wordDocument,
                lastParagraph,
                @"TOC \o '1-3' \h \z \u",
                "Sommaire",
                null,
                "Titre0");
        }

        /// <summary>
        /// Builds a bordered table with a shaded header row from headers and one row for each row
        /// of table, then places it after the last paragraph. headers needs at least as many
        /// entries as table has columns.
        /// </summary>
        public void ExportWordTable(string[] headers, string[,] table, string headerStyle, string textStyle)
        {
            Table wd_table = new Table();

            TableProperties props = new TableProperties(
                new TableBorders(
                    new TopBorder() { Val = new EnumValue<BorderValues>(BorderValues.BasicThinLines), Size = 2 },
                    new LeftBorder() { Val = new EnumValue<BorderValues>(BorderValues.BasicThinLines), Size = 2 },
                    new BottomBorder() { Val = new EnumValue<BorderValues>(BorderValues.BasicThinLines), Size = 2 },
                    new RightBorder() { Val = new EnumValue<BorderValues>(BorderValues.BasicThinLines), Size = 2 },
                    new InsideHorizontalBorder() { Val = new EnumValue<BorderValues>(BorderValues.BasicThinLines), Size = 2 },
                    new InsideVerticalBorder() { Val = new EnumValue<BorderValues>(BorderValues.BasicThinLines), Size = 2 }));
            // The width goes where the schema puts it, before the borders.
            props.TableWidth = new TableWidth() { Type = TableWidthUnitValues.Auto, Width = "0" };
            wd_table.AppendChild(props);

            // A string[3,2] gives 3 data rows and 2 columns, plus the header row.
            int rows = table.GetLength(0);
            int columns = table.GetLength(1);
            // The grid follows the table properties, one grid column per column.
            TableGrid grid = new TableGrid();
            // The grid has one GridColumn per column, so the grid matches the cells in every row.
            for (int j = 0; j < columns; j++) grid.Append(new GridColumn());
            wd_table.AppendChild(grid);

            // header row
            ParagraphProperties headerProperties = new ParagraphProperties() { ParagraphStyleId = new ParagraphStyleId() { Val = headerStyle } };
            TableRow tr = new TableRow();
            // A template for the header cells, cloned for each cell so that every cell has its own
            // copy.
            TableCellProperties b = new TableCellProperties() { TableCellWidth = new TableCellWidth() { Type = TableWidthUnitValues.Dxa } };
            b.Shading = new Shading() { Val = ShadingPatternValues.Clear };
            int _c = 15132390;
            // The fill is written as uppercase hexadecimal text of the integer.
            b.Shading.Fill = new StringValue(_c.ToString("X"));

            for (int j = 0; j < columns; j++)
            {
                TableCell cell = new TableCell();
                cell.TableCellProperties = (TableCellProperties)b.Clone();
                Paragraph hp = new Paragraph();
                hp.ParagraphProperties = (ParagraphProperties)headerProperties.Clone();
                hp.Append(new Run(new Text(headers[j])));
                cell.Append(hp);
                tr.Append(cell);
            }
            wd_table.Append(tr);

            // data rows, every other column shaded
            ParagraphProperties textProperties = new ParagraphProperties() { ParagraphStyleId = new ParagraphStyleId() { Val = textStyle } };
            // Same pattern as the header: an integer turned into hexadecimal fill text for the
            // shaded data cells.
            _c = 15728639;
            TableCellProperties shaded = new TableCellProperties() { TableCellWidth = new TableCellWidth() { Type = TableWidthUnitValues.Dxa } };
            shaded.Shading = new Shading() { Val = ShadingPatternValues.Clear };
            shaded.Shading.Fill = new StringValue(_c.ToString("X"));

            for (int i = 0; i < rows; i++)
            {
                TableRow row = new TableRow();

                for (int j = 0; j < columns; j++)
                {
                    TableCell cell = new TableCell();
                    // Only odd column indexes are shaded: with 4 columns, columns 1 and 3 are
                    // shaded, and 0 and 2 are left without cell properties.
                    if (j % 2 == 1)
                        cell.TableCellProperties = (TableCellProperties)shaded.Clone();
                    // Null cells become empty text, so every cell still holds a paragraph with a
                    // run.
                    string text = table[i, j] != null ? table[i, j] : "";
                    Paragraph tp = new Paragraph();
                    tp.ParagraphProperties = (ParagraphProperties)textProperties.Clone();
                    tp.Append(new Run(new Text(text)));
                    cell.Append(tp);
                    row.Append(cell);
                }
                wd_table.Append(row);
            }
            // Because of Descendants, an earlier table's last cell can be found here unless a
            // paragraph follows it, which the NewLine below provides.
            Paragraph last = last_paragraph();
            // The table goes in the body right after the last paragraph, and NewLine then moves
            // writing past it.
            last.InsertAfterSelf(wd_table);
            NewLine();
        }

        public void Image(string image_path)
        {
            // The part is always typed as EMF, so image_path is expected to hold an EMF file, such
            // as one named by getImagePath. Under Mono, libgdiplus records no metafile and leaves
            // the file empty: there is then no picture, and the text around it goes on.
            if (new FileInfo(image_path).Length == 0) { File.Delete(image_path); return; }
            // Copies the file's bytes into a new image part in the package.
            ImagePart imagePart = mainPart.AddImagePart(ImagePartType.Emf);
            using (FileStream stream = new FileStream(image_path, FileMode.Open))
            {
                imagePart.FeedData(stream);
            }

            // This relationship id is the Embed value that links the picture to the part.
            string relationshipId = mainPart.GetIdOfPart(imagePart);
            // The file is loaded again only to read its width and height in pixels.
            System.Drawing.Image image = new System.Drawing.Bitmap(image_path);
            // Each extent is the pixel size times 9525: a 200-pixel-wide image gets Cx = 1905000.
            // The same values appear in Extent and Transform2D.
            var element =
                 new Drawing(
                     new DW.Inline(
                         new DW.Extent() { Cx = Convert.ToInt64(image.Width * 9525), Cy = Convert.ToInt64(image.Height * 9525) },
                         new DW.EffectExtent()
                         {
                             LeftEdge = 0L,
                             TopEdge = 0L,
                             RightEdge = 0L,
                             BottomEdge = 0L
                         },
                         new DW.DocProperties()
                         {
                             // Each picture of the document needs its own id.
                             Id = (UInt32Value)(uint)(mainPart.Document.Body.Descendants<Drawing>().Count() + 1),
                             Name = "Picture 1"
                         },
                         new DW.NonVisualGraphicFrameDrawingProperties(
                             new DocumentFormat.OpenXml.Drawing.GraphicFrameLocks() { NoChangeAspect = true }),
                         new DocumentFormat.OpenXml.Drawing.Graphic(
                             new DocumentFormat.OpenXml.Drawing.GraphicData(
                                 new DocumentFormat.OpenXml.Drawing.Pictures.Picture(
                                     new DocumentFormat.OpenXml.Drawing.Pictures.NonVisualPictureProperties(
                                         new DocumentFormat.OpenXml.Drawing.Pictures.NonVisualDrawingProperties()
                                         {
                                             Id = (UInt32Value)0U,
                                             Name = "New Bitmap Image.jpg"
                                         },
                                         new DocumentFormat.OpenXml.Drawing.Pictures.NonVisualPictureDrawingProperties()),
                                     new DocumentFormat.OpenXml.Drawing.Pictures.BlipFill(
                                         new DocumentFormat.OpenXml.Drawing.Blip(
                                             new DocumentFormat.OpenXml.Drawing.BlipExtensionList(
                                                 new DocumentFormat.OpenXml.Drawing.BlipExtension()
                                                 {
                                                     Uri = "{28A0092B-C50C-407E-A947-70E740481C1C}"
                                                 })
                                         )
                                         {
                                             // Points the picture at the image part added above.
                                             Embed = relationshipId,
                                             CompressionState = DocumentFormat.OpenXml.Drawing.BlipCompressionValues.Print
                                         },
                                         new DocumentFormat.OpenXml.Drawing.Stretch(
                                             new DocumentFormat.OpenXml.Drawing.FillRectangle())),
                                     new DocumentFormat.OpenXml.Drawing.Pictures.ShapeProperties(
                                         new DocumentFormat.OpenXml.Drawing.Transform2D(
                                             new DocumentFormat.OpenXml.Drawing.Offset() { X = 0L, Y = 0L },
                                             new DocumentFormat.OpenXml.Drawing.Extents() { Cx = Convert.ToInt64(image.Width * 9525), Cy = Convert.ToInt64(image.Height * 9525) }),
                                         new DocumentFormat.OpenXml.Drawing.PresetGeometry(new DocumentFormat.OpenXml.Drawing.AdjustValueList())
                                         {
                                             Preset = DocumentFormat.OpenXml.Drawing.ShapeTypeValues.Rectangle
                                         }))
                             )
                             {
                                 Uri = "http://schemas.openxmlformats.org/drawingml/2006/picture"
                             })
                     )
                     {
                         DistanceFromTop = (UInt32Value)0U,
                         DistanceFromBottom = (UInt32Value)0U,
                         DistanceFromLeft = (UInt32Value)0U,
                         DistanceFromRight = (UInt32Value)0U
                     });
            // Disposed before File.Delete so the image no longer holds the file open.
            image.Dispose();
            DocumentFormat.OpenXml.Wordprocessing.Paragraph last = last_paragraph();
            // The picture goes into the last paragraph as an inline run, in the same flow as its
            // text.
            last.Append(new DocumentFormat.OpenXml.Wordprocessing.Run(element));
            // The file is deleted once its bytes are in the package.
            File.Delete(image_path);
        }

        /// <summary>
        /// Picks an unused random .emf name in the same folder the default constructor uses; the
        /// number ranges from 0 to 999999, and drawing again continues until no file has that name.
        /// </summary>
        public static string getImagePath()
        {
            string tmpFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + Path.DirectorySeparatorChar + "__PeltatecTmp" + Path.DirectorySeparatorChar;
            if (!Directory.Exists(tmpFolder)) Directory.CreateDirectory(tmpFolder);

            Random r = new Random();
            string fileName;
            do
            {
                fileName = tmpFolder + r.Next(1000000).ToString() + ".emf";
            }
            while (File.Exists(fileName));

            return fileName;
        }

        /// <summary>
        /// Estimates the drawable A4 area in screen pixels. It subtracts margins taken from the
        /// last paragraph from the page size in cm, then converts to inches and multiplies by the
        /// screen DPI.
        /// </summary>
        public System.Drawing.Size GetDrawingZoneInPixels(bool LandScape)
        {
            // Reads the screen DPI through a Graphics made from the window handle of a new Panel.
            float dpiX = System.Drawing.Graphics.FromHwnd(new System.Windows.Forms.Panel().Handle).DpiX;
            float dpiY = System.Drawing.Graphics.FromHwnd(new System.Windows.Forms.Panel().Handle).DpiY;

            //retirer marge droite et gauche
            //retirer marge haut et bas
            //A4
            Paragraph last = last_paragraph();
            // Missing attributes use 70.85 each side. Portrait with none set gives (70.85 + 70.85)
            // / 28.34 = 5.0.
            float marginX = ((last.ParagraphProperties.Indentation.Left == null ? 70.85f : float.Parse(last.ParagraphProperties.Indentation.Left)) + (last.ParagraphProperties.Indentation.Right == null ? 70.85f : float.Parse(last.ParagraphProperties.Indentation.Right))) / 28.34f;
            // Missing attributes use 85.02 each. With none set this gives 170.04 / 28.34 = 6.0.
            float marginY = ((last.ParagraphProperties.SpacingBetweenLines.Before == null ? 85.02f : float.Parse(last.ParagraphProperties.SpacingBetweenLines.Before)) + (last.ParagraphProperties.SpacingBetweenLines.After == null ? 85.02f : float.Parse(last.ParagraphProperties.SpacingBetweenLines.After))) / 28.34f;

            // cm
            float CX, CY;


            // With the defaults, portrait gives 21 − 5 = 16 by 29.7 − 6 = 23.7.
            if (LandScape)
            {
                //29.7 x 21
                CX = 29.7f - marginX;
                CY = 21f - marginY;
            }
            else
            {
                //21 x 29.7
                CX = 21f - marginX;
                CY = 29.7f - marginY;
            }
            // Inch
            float inchX = CX / 2.54f;
            float inchY = CY / 2.54f;

            // pixels
            float pixelX = inchX * dpiX;
            float pixelY = inchY * dpiY;

            // Convert.ToInt32 rounds to the nearest integer: at 96 DPI, 604.72 becomes 605 and
            // 895.75 becomes 896.
            return new System.Drawing.Size(Convert.ToInt32(pixelX), Convert.ToInt32(pixelY));
        }

    }
}
