/*
 * Builds a one-sheet spreadsheet workbook in memory with the Open XML SDK, or loads an existing
 * one read-only, and then moves tabular data in and out of its first worksheet. New or Open must
 * be called first: they set the shared package, workbook part, worksheet part and sheet data
 * fields that every other instance method uses. The export methods turn an object table or a
 * ListView into shared-string or numeric cells and give each written cell style index 1, the
 * bordered cell format that New registers. ImportFromExcel reads a rectangular window back, and
 * the width methods size columns from their longest cell text. Close must come last: for a new
 * workbook it writes the bytes to a timestamped file in a temporary folder, and it can then launch
 * the file with the desktop's handler.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Globalization;
using System.Drawing;
using System.Windows.Forms;

using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;

using Color = DocumentFormat.OpenXml.Spreadsheet.Color;
using Font = DocumentFormat.OpenXml.Spreadsheet.Font;

namespace ExcelDocumentEditor
{
    /// <summary>
    /// Holds one workbook at a time; calling New or Open again replaces the fields without closing
    /// the previous package.
    /// </summary>
    public class DocumentEditor
    {
        // Nombre arquiovo
        protected string _filename;

        /// <summary>
        /// Package opened over one of the two memory streams below; it is closed in Close.
        /// </summary>
        private SpreadsheetDocument excelDocument;
        /// <summary>
        /// Workbook part of the package; it also carries the styles and shared strings parts.
        /// </summary>
        private WorkbookPart workbookPart;
        /// <summary>
        /// Part of the first worksheet; GetCell and SetColumnWidth work on its Worksheet element.
        /// </summary>
        private WorksheetPart worksheetPart;
        /// <summary>
        /// SheetData of the first worksheet; export, import and width code all iterate its rows and
        /// cells.
        /// </summary>
        private SheetData sheetdata;

        /// <summary>
        /// Non-null only between New and Close; Close takes it as the sign that a new workbook must
        /// be saved to path.
        /// </summary>
        private MemoryStream streamWriter;
        /// <summary>
        /// Non-null only between Open and Close; Close then just releases the package and stream
        /// without writing anything.
        /// </summary>
        private MemoryStream streamReader;

        /// <summary>
        /// Destination file for a new workbook, or the source file for an opened one; in both cases
        /// Close launches this file when open_doc is set.
        /// </summary>
        private string path;

        /// <summary>
        /// Set from the visible argument of New or Open; Close reads it to decide whether to open
        /// the file in a viewer.
        /// </summary>
        private bool open_doc;
        
        /// <summary>
        /// Constructor
        /// </summary>      
        public DocumentEditor() 
        {
            // Primero vemos si hay una carpeta temporal
            streamWriter = null;
            // The temporary folder sits under the user's personal folder and is created here if
            // missing; New and Open repeat the check in case it has been removed since.
            streamReader = null;
            // Same folder expression as in New and Open, so every method refers to the same
            // directory.
            string strFolderTmp = Environment.GetFolderPath(Environment.SpecialFolder.Personal)
                                    + Path.DirectorySeparatorChar
                                    + "__PeltatecTmp"
                                    + Path.DirectorySeparatorChar;
            if (!Directory.Exists(strFolderTmp)) Directory.CreateDirectory(strFolderTmp);                 
        }
        
        /// <summary>
        /// Nuevo documento de Excel
        /// </summary>
        /// <param name="visible">Abrir el documento</param>
        public void New(bool visible) 
        {
            // The time is taken once, so every component of the file name comes from the same
            // instant.
            DateTime now = DateTime.Now;                        
            string strFolderTmp = Environment.GetFolderPath(Environment.SpecialFolder.Personal)
                                    + Path.DirectorySeparatorChar
                                    + "__PeltatecTmp"
                                    + Path.DirectorySeparatorChar;
            if (!Directory.Exists(strFolderTmp)) Directory.CreateDirectory(strFolderTmp);

            // The file name is the year, month, day, hour, minute, second and millisecond
            // concatenated without padding, with the .xlsx extension added.
            string nombre = now.Year.ToString()
                            + now.Month.ToString()
                            + now.Day.ToString()
                            + now.Hour.ToString()
                            + now.Minute.ToString()
                            + now.Second.ToString()
                            + now.Millisecond.ToString()
                            + ".xlsx";

            // Close writes the finished bytes to this path.
            path = strFolderTmp + nombre;

            // The package is created over a memory stream, so nothing touches the disk until Close
            // copies the stream out.
            streamWriter = new MemoryStream();

            // Workbook type gives the package the main part content type of an .xlsx file.
            excelDocument = SpreadsheetDocument.Create(streamWriter, SpreadsheetDocumentType.Workbook);

            // Create a WorkbookPart
            this.workbookPart = excelDocument.AddWorkbookPart();
            workbookPart.Workbook = new Workbook();

            // Create a WorksheetPart
            this.worksheetPart = this.workbookPart.AddNewPart<WorksheetPart>();
            // The same SheetData instance is kept in the field, so later edits to sheetdata land
            // directly in this worksheet.
            this.sheetdata = new SheetData();
            this.worksheetPart.Worksheet = new Worksheet(sheetdata);

            //Add Sheets to the Workbook
            Sheets sheets = this.excelDocument.WorkbookPart.Workbook.AppendChild<Sheets>(new Sheets());

            // Append a new worksheet and associate it with the workbook
            Sheet sheet = new Sheet()
            {
                Id = excelDocument.WorkbookPart.GetIdOfPart(worksheetPart),
                SheetId = 1,
                Name = "Sheet 1"
            };
            // The sheet entry links the workbook to the worksheet part by its relationship id;
            // SheetId 1 is the only sheet this editor creates.
            sheets.AppendChild(sheet);

            // Inserción estilo
            this.workbookPart.AddNewPart<WorkbookStylesPart>();
            // An empty stylesheet is attached first; the elements below are then added to it.
            this.workbookPart.WorkbookStylesPart.Stylesheet = new Stylesheet();

            // Estilo predeterminado               
            Borders borders0 = new Borders() { Count = 0U };                  
            // Borders starts with Count 0; InsertBorder appends an entry and returns the old
            // Count, so Count stays equal to the number of entries.
            this.workbookPart.WorkbookStylesPart.Stylesheet.Append(borders0);
            // CellFormats starts at Count 0 for the same reason, since InsertCellFormat also
            // returns and increments Count.
            CellFormats cellFormats0 = new CellFormats() { Count = 0U };
            this.workbookPart.WorkbookStylesPart.Stylesheet.Append(cellFormats0);

            // One default font and one default fill are added, each with Count 1, so a cell format
            // that sets no font or fill resolves to index 0 of each.
            this.workbookPart.WorkbookStylesPart.Stylesheet.Fonts = new Fonts();
            this.workbookPart.WorkbookStylesPart.Stylesheet.Fonts.Count = 1;
            this.workbookPart.WorkbookStylesPart.Stylesheet.Fonts.Append(new Font());

            this.workbookPart.WorkbookStylesPart.Stylesheet.Fills = new Fills();
            this.workbookPart.WorkbookStylesPart.Stylesheet.Fills.Append(new Fill());
            this.workbookPart.WorkbookStylesPart.Stylesheet.Fills.Count = 1;          

            // Estilo de borde
            InsertBorder(workbookPart, new Border());
            // The first Insert calls fill slot 0 of Borders and CellFormats with plain defaults,
            // so unstyled cells keep a plain look.
            InsertCellFormat(workbookPart, new CellFormat());
            // Trace: the empty border took id 0, so the thin border built by GenerateBorder gets
            // id 1; the plain format took index 0, so this bordered format becomes index 1, the
            // value SetBorderAndFill assigns.
            CellFormat cellfFormatBorder = new CellFormat();
            cellfFormatBorder.BorderId = InsertBorder(workbookPart, this.GenerateBorder());
            // ApplyBorder tells the consumer to use the BorderId of this format.
            cellfFormatBorder.ApplyBorder = true;

            // Insertar cellfForamt con estilo de borde
            InsertCellFormat(workbookPart, cellfFormatBorder);

            // Inserción SharedStrings
            SharedStringTablePart shareStringPart = workbookPart.AddNewPart<SharedStringTablePart>();
            // An empty shared string table must exist before any export, because addSharedString
            // reads workbookPart.SharedStringTablePart without a null check.
            shareStringPart.SharedStringTable = new SharedStringTable();

            // The document is only launched later, from Close, once its bytes have been written.
            open_doc = visible;
        }

        /// <summary>
        /// Zona usada de la hoja: X/Y primera columna/fila con un valor, Right/Bottom última columna/fila (base 0).
        /// </summary>
        public Rectangle GetPossibleRectangle()
        {
            // firstX and firstY start at int.MaxValue and lastX and lastY at -1, so the first
            // non-empty cell sets all four.
            int firstX = int.MaxValue, firstY = int.MaxValue, lastX = -1, lastY = -1;
            foreach (Cell c in sheetdata.Descendants<Cell>())
            {
                // Cells whose text is empty are skipped, which includes the padding cells the
                // exports write with an empty shared string.
                if (CellText(c) == "") continue;
                Tuple<int, int> xy = cellReferenceToIntValues(c.CellReference);
                firstX = Math.Min(firstX, xy.Item1);
                firstY = Math.Min(firstY, xy.Item2);
                lastX = Math.Max(lastX, xy.Item1);
                lastY = Math.Max(lastY, xy.Item2);
            }
            // A lastX still at -1 means no cell had text, and an all-zero rectangle is returned.
            if (lastX < 0) return new Rectangle(0, 0, 0, 0);
            // Example: text in A1 and C4 gives (0,0) and (2,3), so the result is
            // Rectangle(0,0,2,3) with Right 2 and Bottom 3, both inclusive; ImportFromExcel takes
            // exclusive ends, so pass Right + 1 and Bottom + 1.
            return new Rectangle(firstX, firstY, lastX - firstX, lastY - firstY);
        }

        /// <summary>
        /// Abrir documento Excel
        /// </summary>
        /// <param name="visible"></param>
        /// <param name="filename"></param>
        public void Open(bool visible, string filename) 
        {
            // Same temporary folder check as in New, although an opened file is read from its own
            // location.
            DateTime now = DateTime.Now;
            string strFolderTmp = Environment.GetFolderPath(Environment.SpecialFolder.Personal)
                                    + Path.DirectorySeparatorChar
                                    + "__PeltatecTmp"
                                    + Path.DirectorySeparatorChar;
            if (!Directory.Exists(strFolderTmp)) Directory.CreateDirectory(strFolderTmp);

            //-----------------------------------------
            path = filename;
            
            // The whole file is copied into memory and the file stream is closed before the
            // package is opened, so the file on disk is not held open while the workbook is in
            // use.
            FileStream file = new FileStream(filename, FileMode.Open);

            //Creamos el vector de bytes necesario para el stream
            byte[] bytes = new byte[file.Length];

            //Se lee del fichero para pasarlo al stream de memoria
            file.Read(bytes, 0, System.Convert.ToInt32(file.Length));

            streamReader = new MemoryStream();

            streamReader.Write(bytes, 0, bytes.Length);

            file.Close();

            file.Dispose();

            // The false argument opens the package read-only, so Close saves nothing back for an
            // opened file.
            excelDocument = SpreadsheetDocument.Open(streamReader, false);
            workbookPart = excelDocument.WorkbookPart;

            // Only the first sheet is loaded; a workbook with no sheets makes sheet null and the
            // next line throws.
            Sheet sheet = workbookPart.Workbook.Descendants<Sheet>().FirstOrDefault();
            worksheetPart = (WorksheetPart)(workbookPart.GetPartById(sheet.Id));
            Worksheet worksheet = worksheetPart.Worksheet;
            // sheetdata ends up null if the worksheet has no SheetData element, and every export
            // and import method would then fail.
            sheetdata = worksheet.Elements<SheetData>().FirstOrDefault();

            // For an opened file, path stays the original file name, so Close launches that file.
            open_doc = visible;
        }

        /// <summary>
        /// Guardar como...
        /// </summary>
        /// <param name="fileName"></param>
        public void SaveAs(string fileName) {}
           
        /// <summary>
        /// Cerrar excel
        /// </summary>
        public void Close() 
        {            
            // A new workbook: saving the workbook and closing the package flushes every part into
            // streamWriter, so its bytes can only be copied to disk after Close on the package.
            if (this.streamWriter != null)
            {
                workbookPart.Workbook.Save();
                excelDocument.Close();

                FileStream htmlFile = new FileStream(path, FileMode.Create, FileAccess.Write);
                // ToArray returns the whole stream, and its full Length is written to path,
                // replacing any existing file.
                htmlFile.Write(streamWriter.ToArray(), 0, System.Convert.ToInt32(streamWriter.Length));
                htmlFile.Close();
                
                this.streamWriter.Close();

                this.streamWriter.Dispose();

                // Clearing the field makes a second Close skip this branch.
                this.streamWriter = null;
            }           
            else if (this.streamReader != null)
            {
                // An opened workbook is read-only, so it is only closed and its memory stream
                // released.
                excelDocument.Close();
                
                this.streamReader.Close();              

                this.streamReader.Dispose();

                this.streamReader = null;
            }
            // Mono under Linux answers Access denied for a document: there the desktop's opener is named.
            if (this.open_doc)
                if (Environment.OSVersion.Platform == PlatformID.Unix) System.Diagnostics.Process.Start("xdg-open", "\"" + path + "\"");
                else System.Diagnostics.Process.Start(path);

        }
        
        /// <summary>
        /// Exportar tabla a excel.
        /// </summary>
        /// <param name="table">Datos</param>
        public void ExportToExcel(Object[,] table)
        {
            ExportToExcel(table, 0, 0);
        }

        /// <summary>
        /// Converts a zero-based column index to letters with fixed places of 676, 26 and 1.
        /// Example: 27 gives first 64, second 65 and third 66; codes of 64 or lower become spaces,
        /// and the trimmed result is "AB".
        /// </summary>
        private string ColumnLetter(int intCol)
        {
            //A B C ... AA, AB, AC .... ZZ

            int intFirstLetter = ((intCol) / 676) + 64;
            // Code 64 means the place is unused, so it becomes a space that Trim removes at the
            // front.
            int intSecondLetter = ((intCol % 676) / 26) + 64;
            // The last place adds 65, so index 0 maps to 'A'.
            int intThirdLetter = (intCol % 26) + 65;           
            
            char FirstLetter;
            char SecondLetter;
            char ThirdLetter;

            (FirstLetter) = (char)((intFirstLetter > 64) ? intFirstLetter : 32);
            (SecondLetter) = (char)((intSecondLetter > 64) ? intSecondLetter : 32);
            ThirdLetter = (char)((intThirdLetter > 64) ? intThirdLetter : 32);                    

            // Trim only strips leading and trailing spaces, so the result holds up to three
            // letters.
            return (FirstLetter.ToString() + SecondLetter.ToString() + ThirdLetter.ToString()).Trim();
        }

        /// <summary>
        /// Returns the index of text in the shared string table, appending it when absent. Example:
        /// with "a" and "b" stored, "b" returns 1, and "c" is appended and returns 2.
        /// </summary>
        private int addSharedString(string text)
        {
            int lugar = 0;
            
            SharedStringTablePart shareStringPart = workbookPart.SharedStringTablePart;
            
            // Linear search comparing InnerText, so equal strings share one entry; each call costs
            // one pass over the table.
            foreach (SharedStringItem item in shareStringPart.SharedStringTable.Elements<SharedStringItem>())
            {
                if (item.InnerText == text)
                {
                    return lugar;                        
                }
                lugar++;
            }
            // When the loop ends without a match, lugar equals the item count, which is exactly
            // the index of the item appended here.
            shareStringPart.SharedStringTable.AppendChild(new SharedStringItem(new DocumentFormat.OpenXml.Spreadsheet.Text(text)));
            // The table is saved after every append.
            shareStringPart.SharedStringTable.Save();
            return lugar;            
        }
        
        /// <summary>
        /// Builds a new cell: text that parses as a double becomes a Number cell, and anything else
        /// becomes a SharedString cell whose value is the string index.
        /// </summary>
        private Cell createCell(string text, string cell_ref)
        {
            double number = 0;
            // TryParse follows the current culture, so "1,5" can parse as a number on one machine
            // and stay text on another; the empty string never parses.
            if (!double.TryParse(text, out number))
            {
                Cell cell = new Cell() { DataType = CellValues.SharedString, CellReference = cell_ref, CellValue = new CellValue(addSharedString(text).ToString()) };
                return cell;
            }
            else
            {
                // "R" with the invariant culture stores the parsed double in a round-trippable
                // form with a dot as the decimal separator, as the file format expects.
                Cell cell = new Cell() { DataType = CellValues.Number, CellReference = cell_ref, CellValue = new CellValue(number.ToString("R", CultureInfo.InvariantCulture)) };
                return cell;
            }        
        }           

        /// <summary>
        /// Exportar tabla a excel en la posición determinada.
        /// </summary>
        /// <param name="table">Datos</param>
        /// <param name="whereX">Posición X</param>
        /// <param name="whereY">Posición Y</param>
        public void ExportToExcel(Object[,] table, int whereX, int whereY)
        {            
            // Writes table[row, col] with its top-left corner at column whereX and row whereY,
            // both zero-based. Rows and cells are addressed by child position, so existing rows
            // and cells must be dense and in order, as these exports create them.
            int childs = sheetdata.ChildElements.Count;

            List<string> names = new List<string>();

            // Adds empty rows until the sheet has whereY rows, so the first table row lands at
            // child index whereY. Example: with 0 rows and whereY 2, rows 1 and 2 are added.
            for (uint i = Convert.ToUInt32(childs); i < whereY; i++)
            {
                sheetdata.AppendChild(
                    new Row() { RowIndex = i + 1 }
                    );
            }            
            

            for (int i = whereY; i < whereY + table.GetLength(0); ++i)
            {
                int childs2;
                Row r;
                bool create_row = false;

                // An existing row at position i is reused; otherwise a new row with RowIndex i+1
                // is built and only attached after its cells are filled.
                if (i < sheetdata.ChildElements.Count)
                {                    
                    r = (Row)(sheetdata.ChildElements[i]);
                    childs2 = r.ChildElements.Count;
                }
                else
                {
                    r = new Row() { RowIndex = Convert.ToUInt32(i+1) };
                    childs2 = r.ChildElements.Count;
                    create_row = true;
                }

                // Pads the row with empty shared-string cells up to column whereX, so the cell for
                // column j sits at child index j.
                for (uint j = Convert.ToUInt32(childs2); j < whereX; j++)
                {
                    string cell_ref = ColumnLetter(Convert.ToInt32(j)) + (i+1).ToString();
                    r.AppendChild(createCell("", cell_ref));
                }

                for (int j = whereX; j < whereX + table.GetLength(1); ++j)
                {
                    // Every table entry must be non-null, because ToString is called on it.
                    string text = table[i-whereY,j-whereX].ToString();
                    // An existing cell at position j is overwritten in place, switching its type
                    // between number and shared string the same way createCell chooses.
                    if (j < r.ChildElements.Count)
                    {                                              
                        Cell c = (Cell)(r.ChildElements[j]);
                        double number = 0;
                                
                        if (!double.TryParse(text, out number)) 
                        {
                            c.DataType = CellValues.SharedString;
                            c.CellValue = new CellValue(addSharedString(text).ToString());
                        }
                        else
                        {
                            c.DataType = CellValues.Number;
                            c.CellValue = new CellValue(number.ToString("R", CultureInfo.InvariantCulture));
                        }
                        // Cell references are collected so the row's written cells can be styled
                        // once the row is part of the sheet.
                        names.Add(c.CellReference);
                    }
                    else
                    {
                        string cell_ref = ColumnLetter(Convert.ToInt32(j)) + (i + 1).ToString();
                        r.AppendChild(createCell(text, cell_ref));
                        names.Add(cell_ref);
                    }
                }

                // The new row has to be attached before styling, because SetBorderAndFill finds
                // cells by searching the worksheet.
                if (create_row) sheetdata.AppendChild(r);

                // Only table cells get the bordered style; the padding cells to the left keep the
                // default format.
                foreach(string name in names)
                {
                    SetBorderAndFill(this.workbookPart, this.worksheetPart, name);
                }
                // The list is cleared so each row styles only its own cells.
                names.Clear();
            }
        }

        /// <summary>
        /// Exportar un listview a excel
        /// </summary>
        /// <param name="listView"></param>
        public void ExportToExcel(ListView listView)
        {            
            ExportToExcel(listView, 0, 0);
        }

        /// <summary>
        /// Exportar un listview a excel en un sitio determinado
        /// </summary>
        /// <param name="listView">Lista</param>
        /// <param name="whereX">Posición x</param>
        /// <param name="whereY">Posición y</param>
        public void ExportToExcel(ListView listView, int whereX, int whereY)
        {
            // Copies item texts into a [row, column] matrix; every item needs at least as many
            // subitems as the list has columns.
            Object[,] matrixdata = new Object[listView.Items.Count, listView.Columns.Count];
            //Guardamos datos en matriz
            
            for (int j = 0; j < matrixdata.GetLength(1); j++)
            {
                for (int i = 0; i < matrixdata.GetLength(0); i++)
                {
                    matrixdata[i, j] = listView.Items[i].SubItems[j].Text;
                }
            }
            // Data goes one row below whereY, leaving row whereY for the header; this call also
            // pads the sheet up to and including that empty header row.
            ExportToExcel(matrixdata, whereX, whereY+1);

            // The header is a one-row table of column captions written into the row left empty
            // above.
            Object[,] header = new Object[1, listView.Columns.Count];
            for (int j = 0; j < matrixdata.GetLength(1); j++)
            {
                header[0,j] = listView.Columns[j].Text;
            }

            // The header row already exists by now, so its cells are appended to it or overwritten
            // in place.
            ExportToExcel(header, whereX, whereY);
        }

        
        /// <summary>
        /// Exportar un listview a excel seleccionando los datos acorde con selectedColumnsByIndex
        /// </summary>
        /// <param name="listView"></param>        
        /// <param name="selectedColumnsByIndex"></param>
        /// <param name="whereX">Posición x</param>
        /// <param name="whereY">Posición y</param>
        public void ExportToExcel(ListView listView, System.Collections.ArrayList selectedColumnsByIndex, int whereX, int whereY)
        {            
        }

        /// <summary>
        /// Splits a reference such as "AB3" into a zero-based column and row, giving (27, 2); the
        /// reference must contain a row number, or the scan runs past the end of the string.
        /// </summary>
        public Tuple<int,int> cellReferenceToIntValues(string cell_ref)
        {
            string strcolumn = "";
            int i = 0;
            // Every character up to the first digit is taken as the column letters.
            while (!Char.IsNumber(cell_ref[i]))
            {
                strcolumn = strcolumn + cell_ref[i];
                i++;
            }            

            int intnumber = ExcelColumnToInt(strcolumn);
            // Rows in references are one-based, so 1 is subtracted.
            int introw = Convert.ToInt32(cell_ref.Substring(i, cell_ref.Length - i)) - 1;

            return new Tuple<int, int>(intnumber, introw);
        }
        
        /// <summary>
        /// Importar columnas desde Excel (descartando la vacías). En caso de no haber datos
        /// devuelve null
        /// </summary>
        /// <param name="startX">Columna de inicio</param>
        /// <param name="startY">Fila de inicio</param>
        /// <param name="lastX">Última columna</param>
        /// <param name="lastY">Última fila</param>
        /// <returns></returns>
        public Object[,] ImportFromExcel(int startX, int startY, int lastX, int lastY)
        {
            // The result is indexed [column, row], the reverse of the [row, column] table
            // ExportToExcel takes; the end bounds are exclusive, so startX 0 and lastX 3 read
            // columns 0 to 2.
            Object[,] result = new Object[lastX - startX, lastY - startY];

            // Stays true until some cell in the window has a value, so an empty window returns
            // null rather than an array of nulls.
            bool contador_empty = true;

            int actual_x = 0;
            int actual_y = 0;

            SharedStringTable workbookstringsTable = null;

            // A workbook without a shared strings part leaves the table null; a shared-string cell
            // would then fail the lookup below.
            if (this.workbookPart.SharedStringTablePart != null)
            {
                workbookstringsTable = workbookPart.SharedStringTablePart.SharedStringTable;
            }

            // Every cell of the sheet is visited and placed by its own reference, so gaps in rows
            // or cells are handled here, unlike in the exports.
            foreach (Row r in sheetdata.Elements<Row>())
            {
                foreach (Cell c in r.Elements<Cell>())
                {
                    string r_ref = c.CellReference;
                    Tuple < int, int> int_values = this.cellReferenceToIntValues(r_ref);

                    actual_x = int_values.Item1;
                    actual_y = int_values.Item2;

                    if (actual_x >= startX && actual_x < lastX
                        && actual_y >= startY && actual_y < lastY)
                    {

                        if ((c != null) && (c.CellValue != null) && (c.CellValue.Text != ""))
                        {
                            // Shared-string cells hold an index into the table, and ElementAt
                            // returns that item's text.
                            if (c.DataType == "s")
                            {
                                result[actual_x - startX, actual_y - startY] = workbookstringsTable.ElementAt(Convert.ToInt32(c.CellValue.Text)).InnerText;
                            }
                            else
                            {
                                // Other cells return their raw stored text, so numbers come back
                                // as invariant-culture strings, not as doubles.
                                result[actual_x - startX, actual_y - startY] = c.CellValue.Text;
                            }
                            contador_empty = false;
                        }
                    }
                }
            }

            // Cells outside the window do not affect this flag.
            if (contador_empty) return null;
            return result;
        }
        /// <summary>
        /// Convertir un valor entero a representación excel.
        /// </summary>
        /// <param name="n"> Valor</param>
        /// <returns>Nombre columna excel</returns>
        public static string IntToExcelColumn(int n)
        {
            //ej:  256 = "IW"

            string colname = "";
            // Zero-based conversion: 0 gives "A". The last letter adds 65 and the higher letters
            // add 64. Example: 256 gives 256 % 26 = 22, so 'W', then 9 gives 'I', which makes
            // "IW".
            if (n == 0) { return "A"; }
            //all of the following applies to non-zero colnum
            colname = Convert.ToString(Convert.ToChar(65 + (n % 26)))  + colname;
            // The remaining quotient supplies the higher letters, one per base-26 place.
            n /= 26;
            while (n > 0)
            {
                colname = Convert.ToString(Convert.ToChar(64 + (n % 26)))  + colname;
                n /= 26;
            }
            return colname;
         }
        
        /// <summary>
        /// Convertir nombre de columna a valor entero
        /// </summary>
        /// <param name="col">Nombre columna excel</param>
        /// <returns>Valor</returns>
        public static int ExcelColumnToInt(string col)
        {
            //ej: "IW" = 256

            string colname = col.ToUpper();
            // Reads the letters as a one-based base-26 number and subtracts 1. Example: "IW" gives
            // 9 * 26 + 23 = 257, so the result is 256.
            double colnum = 0;
            double tempnum = 0;
            for (int i = 0; i < colname.Length; ++i)
            {
                // Each letter maps to 1 for 'A' through 26 for 'Z'; input is upper-cased first, so
                // lower-case letters work.
                tempnum = Convert.ToDouble((colname[i] - 65) + 1);
                colnum += (Math.Pow(26, colname.Length - 1 - i) * tempnum);
            }
            // Subtracting 1 makes the result zero-based, matching IntToExcelColumn and the column
            // of cellReferenceToIntValues.
            return Convert.ToInt32(colnum - 1);
        }
       
        /// <summary>
        /// Obtener la referencia de la celda excel.
        /// </summary>
        /// <param name="x">Columna</param>
        /// <param name="y">Fila</param>
        /// <returns>Referencia de celda en excel</returns>
        public string GetExcelCell(int x, int y)
        {
            // Zero-based x and y; example (27, 2) gives "AB3".
            return IntToExcelColumn(x) + (y + 1).ToString();
        }

        /// <summary>
        /// Uniformizar ancho de celdas
        /// </summary>
        /// <param name="firstX">Primera columna a tomar como referencia</param>
        /// <param name="lastX">Última columna a tomar como referencia</param> 
        public void UniformizeCellsWidth(int firstX, int lastX)
        {
            // The bounds are inclusive; every column in the range gets the largest text width
            // found, and firstX greater than lastX changes nothing.
            double width = 0;
            for (int x = firstX; x <= lastX; x++) width = Math.Max(width, ColumnTextWidth(x));
            for (int x = firstX; x <= lastX; x++) SetColumnWidth(x, width);
        }

        /// <summary>
        /// Ajustar el ancho de las celdas de manera óptima
        /// </summary>
        /// <param name="firstX">Primera columna a ajustar</param>
        /// <param name="lastX">Última columna a ajustar</param>
        public void AdjustsSeparetelyCellsWidth(int firstX, int lastX)
        {
            // Each column in the inclusive range gets its own text width; a column without cells
            // gets width 2.
            for (int x = firstX; x <= lastX; x++) SetColumnWidth(x, ColumnTextWidth(x));
        }

        /// <summary>
        /// Ancho (en caracteres) del texto más largo de la columna, con un margen.
        /// </summary>
        private double ColumnTextWidth(int x)
        {
            // Scans every cell of the sheet for each column, taking the longest CellText; numbers
            // count by their stored text.
            int length = 0;
            foreach (Cell c in sheetdata.Descendants<Cell>())
            {
                if (cellReferenceToIntValues(c.CellReference).Item1 == x) length = Math.Max(length, CellText(c).Length);
            }
            // Two characters of margin are added to the longest text.
            return length + 2;
        }

        /// <summary>
        /// Texto de una celda ("" si está vacía), leído en SharedStrings cuando hace falta.
        /// </summary>
        private string CellText(Cell c)
        {
            // A cell with no value counts as empty text.
            if (c.CellValue == null) return "";
            // Only shared-string cells are resolved through the table; other types return their
            // stored text.
            if (c.DataType != null && c.DataType == CellValues.SharedString && workbookPart.SharedStringTablePart != null)
                return workbookPart.SharedStringTablePart.SharedStringTable.ElementAt(Convert.ToInt32(c.CellValue.Text)).InnerText;
            return c.CellValue.Text;
        }

        /// <summary>
        /// Fija el ancho de una columna (el elemento Columns va antes de SheetData).
        /// </summary>
        private void SetColumnWidth(int x, double width)
        {
            // Columns must come before SheetData in a worksheet, so a missing Columns element is
            // inserted ahead of sheetdata.
            Worksheet worksheet = worksheetPart.Worksheet;
            Columns columns = worksheet.GetFirstChild<Columns>();
            if (columns == null) columns = worksheet.InsertBefore(new Columns(), sheetdata);
            // Column elements are one-based, so x 2 becomes index 3, column C.
            uint index = (uint)(x + 1);
            // Only an element whose Min equals the index is reused, so a range starting at an
            // earlier column is not matched.
            Column column = columns.Elements<Column>().FirstOrDefault(c => c.Min.Value == index);
            if (column == null)
            {
                column = new Column() { Min = index, Max = index };
                // A new one-column element goes before the first element with a larger Min, which
                // keeps the list sorted by Min.
                Column next = columns.Elements<Column>().FirstOrDefault(c => c.Min.Value > index);
                if (next == null) columns.Append(column); else columns.InsertBefore(column, next);
            }
            column.Width = width;
            // CustomWidth marks the width as set by hand rather than the default.
            column.CustomWidth = true;
        }
        
        /// <summary>
        /// Nombre de archivo
        /// </summary>
        public string Filename
        {
            get { return this._filename; }
            set { this._filename = value; }
        }  
      
        
        /// <summary>
        /// Generar borde para celdas.
        /// </summary>
        /// <returns></returns>
        public Border GenerateBorder()
        {
            // Thin lines on all four sides, each with color index 64, and an empty diagonal; New
            // registers this as border id 1.
            Border border = new Border();
            LeftBorder leftBorder = new LeftBorder() { Style = BorderStyleValues.Thin };
            Color color1 = new Color() { Indexed = (UInt32Value)64U };
            leftBorder.Append(color1);
            RightBorder rightBorder = new RightBorder() { Style = BorderStyleValues.Thin };
            Color color2 = new Color() { Indexed = (UInt32Value)64U };
            rightBorder.Append(color2);
            TopBorder topBorder = new TopBorder() { Style = BorderStyleValues.Thin };
            Color color3 = new Color() { Indexed = (UInt32Value)64U };
            topBorder.Append(color3);
            BottomBorder bottomBorder = new BottomBorder() { Style = BorderStyleValues.Thin };
            Color color4 = new Color() { Indexed = (UInt32Value)64U };
            bottomBorder.Append(color4);
            DiagonalBorder diagonalBorder = new DiagonalBorder();

            border.Append(leftBorder);
            border.Append(rightBorder);
            border.Append(topBorder);
            border.Append(bottomBorder);
            border.Append(diagonalBorder);
            return border;
        }

        /// <summary>
        /// Generar estilo de relleno para una celda.
        /// </summary>
        /// <returns></returns>
        public Fill GenerateFill()
        {
            // A solid pattern fill with an RGB foreground and an indexed background; InsertFill
            // can add it to the stylesheet.
            Fill fill1 = new Fill();
            PatternFill patternFill = new PatternFill() { PatternType = PatternValues.Solid };
            ForegroundColor foregroundColor1 = new ForegroundColor() { Rgb = "FFFFFF00" };
            BackgroundColor backgroundColor1 = new BackgroundColor() { Indexed = (UInt32Value)64U };

            patternFill.Append(foregroundColor1);
            patternFill.Append(backgroundColor1);

            fill1.Append(patternFill);
            return fill1;
        }

        /// <summary>
        /// Insertar un borde
        /// </summary>
        /// <param name="workbookPart"></param>
        /// <param name="border"></param>
        /// <returns></returns>
        public uint InsertBorder(WorkbookPart workbookPart, Border border)
        {
            // Appends to the first Borders element and returns the old Count as the new border's
            // id, so Count must match the number of entries, as New starts it at 0.
            Borders borders = workbookPart.WorkbookStylesPart.Stylesheet.Elements<Borders>().First();
            borders.Append(border);
            return borders.Count++;
        }

        /// <summary>
        /// Insertar estilo de relleno para una celda
        /// </summary>
        /// <param name="workbookPart"></param>
        /// <param name="fill"></param>
        /// <returns></returns>
        public uint InsertFill(WorkbookPart workbookPart, Fill fill)
        {
            // Works like InsertBorder: the old Count is the index of the appended fill; a
            // stylesheet without Fills makes fills null.
            Fills fills = workbookPart.WorkbookStylesPart.Stylesheet.Elements<Fills>().FirstOrDefault();
            fills.Append(fill);
            return fills.Count++;
        }

        /// <summary>
        /// Obtener un estilo de CellFormats en esa posición
        /// </summary>
        /// <param name="styleIndex"></param>
        /// <returns></returns>
        public CellFormat GetCellFormat(WorkbookPart workbookPart, uint styleIndex)
        {
            // Returns the cell format at that position in the first CellFormats element, the
            // position stored in a cell's StyleIndex.
            return workbookPart.WorkbookStylesPart.Stylesheet.Elements<CellFormats>().First().Elements<CellFormat>().ElementAt((int)styleIndex);
        }

        /// <summary>
        /// Añadir un estilo CellFormats
        /// </summary>
        /// <param name="workbookPart"></param>
        /// <param name="cellFormat"></param>
        /// <returns>Posición del estilo en CellFormats (donde se ha añadido)</returns>
        public uint InsertCellFormat(WorkbookPart workbookPart, CellFormat cellFormat)
        {            
            // Returns the old Count as the appended format's index, the value to put in a cell's
            // StyleIndex.
            CellFormats cellFormats = workbookPart.WorkbookStylesPart.Stylesheet.Elements<CellFormats>().First();
            cellFormats.Append(cellFormat);
            return cellFormats.Count++;
        }

        /// <summary>
        /// Encontra la celda (métodos de <see cref="DocumentFormat.OpenXml.Spreadsheet"/>).
        /// </summary>
        /// <param name="worksheetPart"></param>
        /// <param name="cellAddress"></param>
        /// <returns>Celda</returns>
        public Cell GetCell(WorksheetPart workSheetPart, string cellAddress)
        {            
            // Scans every cell in the worksheet by reference; it returns null if none matches, and
            // SingleOrDefault throws if two cells share the address.
            Cell cell = workSheetPart.Worksheet.Descendants<Cell>().
            SingleOrDefault(c => cellAddress.Equals(c.CellReference));
            return cell;
        }

        /// <summary>
        /// Establece el estilo de la celda de forma que sea 'bordada'.
        /// (Método de apoyo).
        /// </summary>
        /// <param name="workbookPart"></param>
        /// <param name="workSheetPart"></param>
        /// <param name="cell_ref"></param>
        public void SetBorderAndFill(WorkbookPart workbookPart, WorksheetPart workSheetPart, string cell_ref)
        {
            // The cell must already be in the worksheet, or GetCell returns null and the next line
            // throws.
            Cell cell = GetCell(workSheetPart, cell_ref);
            // Index 1 is the bordered format only in a workbook built by New; in an opened
            // workbook it is whatever format sits at position 1.
            cell.StyleIndex = 1;
        }
    }
}
