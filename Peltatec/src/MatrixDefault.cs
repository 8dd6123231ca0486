/*
 * Dense float matrix that serves as the base of every computed matrix and as the type of
 * intermediate results. Values live in a two-dimensional array indexed by row, then column, and
 * the recorded height and width describe its size. The resizing methods change the recorded size
 * first and then rebuild the array to match. It provides element-wise and matrix arithmetic, which
 * returns a new matrix without a parent, plus helpers for sign, absolute value, diagonal,
 * transposition and an XML round-trip in a row/col layout.
 */
using System;
using System.Xml;

namespace Peltatec
{
    public class MatrixDefault
    {
        /// <summary>
        /// Creates a zero-filled matrix with no parent project and the default type; the operators
        /// and static helpers build their results this way.
        /// </summary>
        public MatrixDefault(int height, int width)
        {
            _width = width;
            _height = height;
            _data = new float[height,width];
        }


        /// <summary>
        /// Used by computed matrices, which need the parent project to look up their sources and
        /// the type to choose their behavior.
        /// </summary>
        public MatrixDefault(Project parent, int height, int width, MatrixType type)
        {
            _width = width;
            _height = height;
            _data = new float[height, width];
            _parent = parent;
            _matrixType = type;
        }

        /// <summary>
        /// Permet le changement de lignes entr elle
        /// </summary>
        public void SwapRows(int first, int second)
        {
            // Exchanges the two rows cell by cell; both indices must be valid rows, and equal
            // indices leave the matrix unchanged.
            float mem;
            for (int i = 0; i < _width; i++)
            {
                mem = _data[first, i];
                _data[first, i] = _data[second, i];
                _data[second, i] = mem;
            }
        }
        /// <summary>
        /// Permet d echanger deux colonnes entre elles
        /// </summary>
        public void SwapCols(int first, int second)
        {
            // Works like SwapRows but on columns, walking every row.
            float mem;
            for (int i = 0; i < _height; i++)
            {
                mem = _data[i, first];
                _data[i, first] = _data[i, second];
                _data[i, second] = mem;
            }
        }
        /// <summary>
        /// Affiche la matrice dans la console
        /// </summary>
        public void Print()
        {
            // Writes one bracketed line per row, with values separated by spaces.
            Console.WriteLine("-----SuperMatrice-----\n");
            for (int i = 0; i < Height; i++)
            {
                Console.Write("[ ");
                for (int j = 0; j < Width; j++)
                {
                    Console.Write(this[i, j] + " ");
                }
                Console.Write("]\n");
            }
            Console.Write("\n");
        }
        public float this[int i, int j]
        {
            get
            {
                // Negative indices are rejected here; an index past the backing array is also
                // refused by the array itself with the same exception type.
                if ((i < 0) || (i > _height) || (j < 0) || (j > _width))
                {
                    throw new IndexOutOfRangeException();
                }
                return _data[i, j];
            }
            set
            {
                if ((i < 0) || (i > _height) || (j < 0) || (j > _width))
                {
                    throw new IndexOutOfRangeException();
                }
                _data[i, j] = value;
            }
        }
        public virtual object Clone()
        {
            // The copy is a plain MatrixDefault with no parent; subclasses that need their own
            // type override this method. Only the values and the type are carried over.
            MatrixDefault x = new MatrixDefault(_height, _width);
            for (int i = 0; i < _height; i++)
            {
                for (int j = 0; j < _width; j++)
                {
                    x[i, j] = this[i, j];
                }
            }
            x._matrixType = _matrixType;
            return x;
        }

        public void addCol()
        {
            // Width grows first so the new array has room for the extra column. The copy still
            // reads the old array through the indexer, because Data is replaced only at the end,
            // and the new last column stays 0.
            Width += 1;
            float[,] temp = new float[Height, Width];

            for (int i = 0; i < Height; i++)
            {
                for (int j = 0; j < (Width - 1); j++)
                {
                    temp[i, j] = this[i, j];
                }
            }
            _data = temp;
        }
        public void addRow()
        {
            // Follows the same order as addCol: the recorded height grows, the old rows are
            // copied, and the new bottom row stays 0.
            Height += 1;
            float[,] temp = new float[Height, Width];

            for (int i = 0; i < (Height - 1); i++)
            {
                for (int j = 0; j < Width; j++)
                {
                    temp[i, j] = this[i, j];
                }
            }
            _data = temp;
        }
        public void delCol(int index)
        {
            // Columns from the deleted index on are read one place to the right. Deleting column 1
            // of a four-column matrix keeps old columns 0, 2 and 3.
            Width -= 1;
            float[,] temp = new float[Height, Width];

            for (int i = 0; i < Height; i++)
            {
                for (int j = 0; j < Width; j++)
                {
                    temp[i, j] = this[i, j >= index ? j + 1 : j];
                }
            }

            _data = temp;
        }
        public void delRow(int index)
        {
            // Rows after the index shift up by one, as in delCol; deleting the last row simply
            // drops it.
            Height -= 1;
            float[,] temp = new float[Height, Width];

            for (int i = 0; i < Height; i++)
            {
                for (int j = 0; j < Width; j++)
                {
                    temp[i, j] = this[i >= index ? i + 1 : i, j];
                }
            }

            _data = temp;
        }
        public MatrixDefault Fill(MatrixDefault matrix)
        {
            // Copies the source into the top-left corner. A smaller source leaves the remaining
            // cells as they were, and a larger one throws before anything is written. Returns this
            // so the call can be chained.
            if ((matrix.Width > Width) || (matrix.Height > Height))
            {
                throw new Exception("Error in Fill computation: dimensions aren't compatible.\n");
            }
            for (int i = 0; i < matrix.Height; i++)
            {
                for (int j = 0; j < matrix.Width; j++)
                {
                    _data[i, j] = matrix[i, j];
                }
            }
            return this;
        }

        public void FillFromXml(string xml)
        {
            XmlDocument doc = new System.Xml.XmlDocument();
            doc.LoadXml(xml);


            // Each row is moved into this detached element, so the col search below covers only
            // the current row.
            XmlElement rootnode = doc.CreateElement("element");

            XmlNodeList rows;
            XmlNodeList cols;

            // This is a live list: once a row is moved into rootnode it drops out of the list, and
            // rows[0] becomes the next unread row. The count is therefore checked before any row
            // is moved.
            rows = doc.GetElementsByTagName("row", "");
            if (rows.Count != Height)
            {

                throw new Exception("[ERROR] this XML file isn't valid.");
            }
            for (int i = 0; i < Height; i++)
            {
                rootnode.AppendChild(rows[0]);
                cols = rootnode.GetElementsByTagName("col", "");

                if (cols.Count != Width)
                {
                    throw new Exception("[ERROR] : this XML file isn't valid.");
                }

                for (int j = 0; j < Width; j++)
                {
                    string text = cols[j].InnerText;
                    // Each cell must be integer text within the Int16 range, otherwise Convert
                    // throws; rows read before the failure stay written.
                    this[i, j] = (float)(Convert.ToInt16(text));
                }

                // Empties rootnode so that the next row's col search sees only that row.
                rootnode.RemoveAll();


            }

        }
        /// <summary>
        /// Convert the actual matrice to xml,
        /// </summary>
        /// <param name="RootElement"> the root element</param>
        public string toXml(string RootElement)
        {
            // Produces a root element named by the argument, containing one row element per matrix
            // row in order and one col element per cell in column order; this is the layout
            // FillFromXml reads back.
            XmlDocument document = new XmlDocument();
            XmlElement root;
            XmlElement tempelement;

            root = document.CreateElement("", RootElement, "");

            document.AppendChild(root);

            // row
            for (int i = 0; i < Height; i++)
            {
                tempelement = document.CreateElement("", "row", "");
                // col

                for (int j = 0; j < Width; j++)
                {
                    XmlNode element;

                    element = document.CreateElement("", "col", "");
                    // Values are written with float ToString, which uses the current culture.
                    element.AppendChild(document.CreateTextNode(this[i, j].ToString()));

                    tempelement.AppendChild(element);
                }

                root.AppendChild(tempelement);

            }

            return document.OuterXml;

        }

        #region operators overload
        /// <summary>
        /// Standard matrix product: the left width must equal the right height. A 2x3 times a 3x4
        /// gives a 2x4, where cell i,j is the sum over k of left[i,k]*right[k,j].
        /// </summary>
        public static MatrixDefault operator *(MatrixDefault left_matrix, MatrixDefault right_matrix)
        {
            float sum;
            MatrixDefault result = null;
            if (left_matrix.Width != right_matrix.Height)
            {
                throw new Exception("Error in Matrix Multiplication: Matrix dimensions are not compatible.\n");
            }
            result = new MatrixDefault(left_matrix.Height, right_matrix.Width);
            for (int i = 0; i < left_matrix.Height; i++)
            {
                for (int j = 0; j < right_matrix.Width; j++)
                {
                    sum = 0;
                    for (int k = 0; k < left_matrix.Width; k++)
                    {
                        sum += left_matrix[i, k] * right_matrix[k, j];
                    }
                    result[i, j] = sum;
                }
            }
            return result;
        }
        public static MatrixDefault operator *(MatrixDefault matrix, float scalar)
        {
            MatrixDefault result = null;

            // Scales every cell into a new matrix and leaves the source unchanged.
            result = new MatrixDefault(matrix.Height, matrix.Width);
            for (int i = 0; i < matrix.Height; i++)
            {
                for (int j = 0; j < matrix.Width; j++)
                {
                    result[i, j] = matrix[i, j] * scalar;
                }
            }
            return result;
        }
        public static MatrixDefault operator *(float scalar, MatrixDefault matrix)
        {
            MatrixDefault result = null;

            // Works the same as matrix * scalar, so the scalar may be written on either side.
            result = new MatrixDefault(matrix.Height, matrix.Width);
            for (int i = 0; i < matrix.Height; i++)
            {
                for (int j = 0; j < matrix.Width; j++)
                {
                    result[i, j] = matrix[i, j] * scalar;
                }
            }
            return result;
        }
        public static MatrixDefault operator +(MatrixDefault left_matrix, MatrixDefault right_matrix)
        {
            MatrixDefault result = null;
            // Cell-wise sum; both operands must have identical dimensions.
            if ((left_matrix.Width != right_matrix.Width) || (left_matrix.Height != right_matrix.Height))
            {
                throw new Exception("Error in Matrix Addition: Matrix dimensions are not compatible.\n");
            }
            result = new MatrixDefault(left_matrix.Height, left_matrix.Width);
            for (int i = 0; i < left_matrix.Height; i++)
            {
                for (int j = 0; j < left_matrix.Width; j++)
                {
                    result[i, j] = left_matrix[i, j] + right_matrix[i, j];
                }
            }
            return result;

        }
        public static MatrixDefault operator -(MatrixDefault left_matrix, MatrixDefault right_matrix)
        {
            MatrixDefault result = null;
            // Cell-wise difference, left minus right, which requires identical dimensions;
            // MatrixBN uses it with a transpose.
            if ((left_matrix.Width != right_matrix.Width) || (left_matrix.Height != right_matrix.Height))
            {
                throw new Exception("Error in Matrix Addition: Matrix dimensions are not compatible.\n");
            }
            result = new MatrixDefault(left_matrix.Height, left_matrix.Width);
            for (int i = 0; i < left_matrix.Height; i++)
            {
                for (int j = 0; j < left_matrix.Width; j++)
                {
                    result[i, j] = left_matrix[i, j] - right_matrix[i, j];
                }
            }
            return result;

        }
        public static MatrixDefault operator +(MatrixDefault matrix, float scalar)
        {
            MatrixDefault result = null;

            // Adds the scalar to every cell, not only to the diagonal.
            result = new MatrixDefault(matrix.Height, matrix.Width);
            for (int i = 0; i < matrix.Height; i++)
            {
                for (int j = 0; j < matrix.Width; j++)
                {
                    result[i, j] = matrix[i, j] + scalar;
                }
            }
            return result;
        }
        public static MatrixDefault operator -(MatrixDefault matrix, float scalar)
        {
            MatrixDefault result = null;

            result = new MatrixDefault(matrix.Height, matrix.Width);
            for (int i = 0; i < matrix.Height; i++)
            {
                for (int j = 0; j < matrix.Width; j++)
                {
                    result[i, j] = matrix[i, j] - scalar;
                }
            }
            return result;
        }
        public static MatrixDefault operator +(float scalar, MatrixDefault matrix)
        {
            MatrixDefault result = null;

            result = new MatrixDefault(matrix.Height, matrix.Width);
            for (int i = 0; i < matrix.Height; i++)
            {
                for (int j = 0; j < matrix.Width; j++)
                {
                    result[i, j] = scalar + matrix[i, j];
                }
            }
            return result;
        }
        public static MatrixDefault operator -(float scalar, MatrixDefault matrix)
        {
            MatrixDefault result = null;

            // Subtracts each cell from the scalar, so 5 - [1, 7] gives [4, -2].
            result = new MatrixDefault(matrix.Height, matrix.Width);
            for (int i = 0; i < matrix.Height; i++)
            {
                for (int j = 0; j < matrix.Width; j++)
                {
                    result[i, j] = scalar - matrix[i, j];
                }
            }
            return result;
        }
        public static MatrixDefault operator /(MatrixDefault left_matrix, MatrixDefault right_matrix)
        {
            MatrixDefault result = null;
            // Cell-wise quotient, not a matrix inverse. A zero anywhere in the divisor throws
            // DivideByZeroException partway through, and no result is returned.
            if ((left_matrix.Width != right_matrix.Width) || (left_matrix.Height != right_matrix.Height))
            {
                throw new Exception("Error in Matrix 'Division': Matrix dimensions are not compatible.\n");
            }
            result = new MatrixDefault(left_matrix.Height, left_matrix.Width);
            for (int i = 0; i < left_matrix.Height; i++)
            {
                for (int j = 0; j < left_matrix.Width; j++)
                {
                    if (right_matrix[i, j] != 0)
                    {
                        result[i, j] = left_matrix[i, j] / right_matrix[i, j];
                    }
                    else
                    {
                        throw new DivideByZeroException("Division by 0");
                    }
                }
            }
            return result;

        }
        public static MatrixDefault operator /(MatrixDefault matrix, float scalar)
        {
            MatrixDefault result = null;

            // Float division by a zero scalar does not throw; the cells become infinity, or NaN
            // where the cell is also 0.
            result = new MatrixDefault(matrix.Height, matrix.Width);
            for (int i = 0; i < matrix.Height; i++)
            {
                for (int j = 0; j < matrix.Width; j++)
                {
                    result[i, j] = matrix[i, j] / scalar;
                }
            }
            return result;
        }
        public static MatrixDefault operator ~(MatrixDefault matrix)
        {
            MatrixDefault result = null;

            // Transpose: a height-by-width matrix becomes width-by-height, with result[j,i] =
            // matrix[i,j].
            result = new MatrixDefault(matrix.Width, matrix.Height);
            for (int i = 0; i < matrix.Height; i++)
            {
                for (int j = 0; j < matrix.Width; j++)
                {
                    result[j, i] = matrix[i, j];
                }
            }
            return result;
        }
        #endregion
        public static MatrixDefault IdentityMatrix(int dimension)
        {
            // Square matrix with 1 on the diagonal and 0 everywhere else.
            MatrixDefault result = new MatrixDefault(dimension, dimension);

            for (int i = 0; i < dimension; i++)
            {
                result[i, i] = 1;
            }

            return result;
        }
        public static MatrixDefault UnitMatrix(int height, int width)
        {
            // Every cell is set to 1, not just the diagonal.
            MatrixDefault result = new MatrixDefault(height, width);

            for (int i = 0; i < height; i++)
            {
                for (int j = 0; j < width; j++)
                {
                    result[i, j] = 1;
                }
            }

            return result;
        }
        /// <summary>
        /// Calcule la valeur absolu de la matrice
        /// </summary>
        /// <returns>Retourne la matrice avec les valeurs absolues</returns>
        public MatrixDefault Absolute_Value()
        {
            // Returns a new matrix; the CAA, COO, DAA and DOO computations take it once up front
            // instead of computing it per cell.
            MatrixDefault absoluteMatrixValue = new MatrixDefault(Height, Width);
            for (int i = 0; i < Height; i++)
            {
                for (int j = 0; j < Width; j++)
                {
                    absoluteMatrixValue[i, j] = (this[i, j] >= 0 ? this[i, j] : -this[i, j]);
                }
            }
            return absoluteMatrixValue;
        }
        /// <summary>
        /// Calcule le signe de chacune des valeures de la matrice
        /// </summary>
        /// <returns>Retourne la matrice avec les signes</returns>
        public MatrixDefault Sign()
        {
            MatrixDefault signMatrixValue = new MatrixDefault(Height, Width);
            for (int i = 0; i < Height; i++)
            {
                for (int j = 0; j < Width; j++)
                {
                    // Zero stays 0, any positive value becomes 1 and any negative value becomes
                    // -1, so -0.3 maps to -1.
                    signMatrixValue[i, j] = (this[i, j] != 0 ? this[i, j] >= 0 ? 1 : -1 : 0);
                }
            }
            return signMatrixValue;
        }


        #region property
        /// <summary>
        /// Setting Height or Width changes only the recorded size, not the backing array; the
        /// resize methods set it first and then rebuild Data to match.
        /// </summary>
        public int Height
        {
            get
            {
                return _height;
            }
            set
            {
                _height = value;
            }
        }
        public int Width
        {
            get
            {
                return _width;
            }
            set
            {
                _width = value;
            }
        }
        /// <summary>
        /// Exposes the backing array itself, so writes through it change this matrix directly, and
        /// a replacement array must match Height and Width.
        /// </summary>
        public float[,] Data
        {
            get
            {
                return _data;
            }
            set
            {
                _data = value;
            }
        }
        public VectorDefault Diag
        {
            get
            {
                VectorDefault result = new VectorDefault(Height);
                // The vector has Height entries, but only the first min(Height, Width) are read
                // from the diagonal; for a 3x2 matrix, the third entry is left as VectorDefault
                // creates it.
                int end = Height > Width ? Width : Height;
                for (int i = 0; i < end; i++)
                {
                    result[i] = this[i, i];
                }

                return result;
            }
            set
            {
                // Setting requires a square matrix and a vector of matching length, and overwrites
                // every off-diagonal cell with 0.
                if (Width != Height)
                {
                    throw new Exception("Error in Diag computation: Matrix isn't sqare.\n");
                }
                if (Height != value.Height)
                {
                    throw new Exception("Error in Matrix Addition: Matrix dimensions are not compatible.\n");
                }
                for (int i = 0; i < Height; i++)
                {
                    for (int j = 0; j < Height; j++)
                    {
                        this[i, j] = (i != j ? 0 : value[i]);
                    }
                }
            }
        }
        /// <summary>
        /// Subclasses such as MatrixCAA branch on this value. Changing it after construction alters
        /// which source compute reads, but not the observers already registered.
        /// </summary>
        public MatrixType Type
        {
            get
            {
                return _matrixType;
            }
            set
            {
                _matrixType = value;
            }
        }
        /// <summary>
        /// Null for matrices built with the two-argument constructor, which includes every operator
        /// result.
        /// </summary>
        public Project Parent
        {
            get
            {
                return _parent;
            }
        }
        #endregion

        #region
        /// <summary>
        /// First index is the row, second is the column.
        /// </summary>
        private float[,] _data;
        private int _width;
        private int _height;
        /// <summary>
        /// Protected so that subclass Clone overrides can set the parent and type on the new
        /// instance.
        /// </summary>
        protected Project _parent;
        protected MatrixType _matrixType;

        #endregion


    }
}
