using System.Collections;

using System.Windows.Forms;

using ExcelDocumentEditor;



namespace Peltatec

{
	/// <summary>

	/// Description résumée de ExcelTools.

	/// </summary>

	abstract class ExcelTools

	{

		

		/// <summary>
		/// Only width-1 columns are set up, starting at rect.X+1, past the order column that the
		/// list exports write first, and numbered consecutively; each reads from the row below
		/// rect.Y through rect.Bottom. For rect.X=2 and width=4, columns 3, 4 and 5 are set.
		/// </summary>
		public static void PaintExcelColumnDialog(DialogExcelFilePropertiesColumned dialogChoose, System.Drawing.Rectangle rect, int width)

		{

			int i=0, j=0;

			while(i<width-1)

			{

				dialogChoose.CheckedSet(i,true);

				// j++ + rect.X + 1: the offset is used, then incremented.
				dialogChoose.ColumnSet(i,j+++rect.X+1);

				dialogChoose.FirstYSet(i,rect.Y+1);

				dialogChoose.LastYSet(i,rect.Bottom);

				i++;

			}



		}

		

		/// <summary>
		/// Returns one entry per configured column, in order; unchecked columns yield null so
		/// positions stay aligned with the dialog.
		/// </summary>
		public static ArrayList ReadFromExcel(DialogExcelFilePropertiesColumned dialogChoose,DocumentEditor excelEditor,int width)

		{

			object[,] matrix;

			ArrayList matrix2=new ArrayList();

			excelEditor.Open(false,dialogChoose.Filename);

			for(int i=0;i<width-1;i++)

			{

				if(dialogChoose.CheckedGet(i))

				{

					// The end column and end row are passed as one past the last to read.
					matrix=excelEditor.ImportFromExcel(dialogChoose.ColumnGet(i),dialogChoose.FirstYGet(i),dialogChoose.ColumnGet(i)+1,dialogChoose.LastYGet(i)+1);

				}

				else matrix=null;

				matrix2.Add(matrix);

			}

			// If an import throws, this close is skipped.
			excelEditor.Close();

			return matrix2;

		}

		

	}

}
