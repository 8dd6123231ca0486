/*
 * Runs a correspondence analysis on the table passed to the constructor and yields two-dimensional
 * coordinates for every row and column, plus the eigenvalues. The constructor clones the table and
 * calls Analyse at once. Analyse first shifts a table with negatives so its minimum is 0. It then
 * builds the row and column weight diagonals and the proportion matrix P from marginals and the
 * grand total, forms Z and the symmetric matrix H, and decomposes H with SymmetricMatrixSVD. The
 * eigenvector columns of the two largest eigenvalues are projected into _rowValues and _colValues.
 * Exceptions are shown in a message box instead of being thrown.
 */
using System;

namespace Peltatec
{
	/// <summary>
	/// Summary description for CorrespondenceAnalysis.
	/// </summary>

	public class CorrespondenceAnalysis
	{
		/// <summary>
		/// A copy of the caller's matrix, so the shift in Analyse never reaches the caller.
		/// </summary>
		private MatrixDefault _matrixAnalysed;

		//_colValues(j,0) is the horizontal coord of the column j
		//_colValues(j,1) is the vertical coord of the column j
		private MatrixDefault _colValues;

		//_rowValues(i,0) is the horizontal coord of the row i
		//_rowValues(i,1) is the vertical coord of the row i
		private MatrixDefault _rowValues;

		private VectorDefault _eigenValues;
		//the number of rows of the matrix analysed
		private int _nbRows;
		//the number of columns of the matrix analysed
		private int _nbCols;
		//Constructor
		public CorrespondenceAnalysis(MatrixDefault matrixAnalysed)
		{
			// Cloned, so a negative shift in Analyse leaves the caller's matrix as it was.
			_matrixAnalysed = (MatrixDefault)matrixAnalysed.Clone();
			_colValues = new MatrixDefault(_matrixAnalysed.Width, 2);
			_rowValues = new MatrixDefault(_matrixAnalysed.Height, 2);

			_nbRows = matrixAnalysed.Height;
			_nbCols = matrixAnalysed.Width;
			Analyse();
		}

		/// <summary>
		/// Public, so it can run again; after the first shift no cell is negative, so a second run
		/// does not shift the table again.
		/// </summary>
		public void Analyse()
		{
            try
            {
                if (ContainsNegative())
                {
                    // Because GetMin starts from 0, it returns the most negative cell here.
                    float minNeg = GetMin();
                    ConvertToPositive(minNeg);
                }

                MatrixDefault passageMatrix = new MatrixDefault(_matrixAnalysed.Height, _matrixAnalysed.Width);
                MatrixDefault diagMatrix = new MatrixDefault(_matrixAnalysed.Height,_matrixAnalysed.Height);

                //the diag matrix Dj
                MatrixDefault diagMatrixDj = ComputeDiagMatrixDj();

                //the diag matrix Di
                MatrixDefault diagMatrixDi = ComputeDiagMatrixDi();

                float[] marginalsI = ComputeMarginalsI();
                // The row sums add up to the grand total, so the cells of P are proportions
                // summing to 1; an all-zero table makes every cell 0/0, which is NaN in float
                // arithmetic.
                float totalVals = ComputeTotalValues(marginalsI);

                //the diag matrix P
                MatrixDefault diagMatrixP = ComputeDiagMatrixP(totalVals);

                //the Z matrix
                MatrixDefault zMatrix = ComputeZMatrix(diagMatrixDi, diagMatrixDj, diagMatrixP);

                //the H matrix
                diagMatrix = ComputeHMatrix(diagMatrixDi, zMatrix, diagMatrixDj);

                // The eigenvalues stay in the order the Jacobi rotations leave them, unsorted, so
                // the two largest are searched for below.
                SymmetricMatrixSVD sym = new SymmetricMatrixSVD(diagMatrix);
                passageMatrix = MatricialAnalysisTools.GetEigenVectors(sym.Eigenvectors);
                diagMatrix = MatricialAnalysisTools.GetDiagMatrix(sym.Eigenvalues);
                _eigenValues = new VectorDefault(diagMatrix.Height);
                for (int j = 0; j < diagMatrix.Height; j++)
                {
                    _eigenValues[j] = diagMatrix[j, j];
                }

                // Both searches start at 0, so negative eigenvalues are never picked, and the
                // second search skips every value equal to max1: eigenvalues {0.5, 0.5, 0.2} give
                // max1 0.5 and max2 0.2.
                double max1 = MatricialAnalysisTools.GetMaxEigenValues(sym.Eigenvalues); //max1 is the greatest eigenValue
                double max2 = MatricialAnalysisTools.GetSecondMaxEigenValues(sym.Eigenvalues, max1); //max2 is the second max1
                MatrixDefault maxMatrix = MatricialAnalysisTools.GetReduceDiagMatrix(max1, max2);   //the diag matrix with the two greatest values

                // Each value is looked up by its float cast in the float diagonal matrix, and the
                // row of the first equal cell becomes the eigenvector column; a value of 0 matches
                // the first zero cell, which lies in row 0.
                int posOfMax = MatricialAnalysisTools.GetPosValue(diagMatrix, (float)max1);
                int posOfMax2 = MatricialAnalysisTools.GetPosValue(diagMatrix, (float)max2);
          
                // Keeps eigenvector columns posOfMax and posOfMax2 as columns 0 and 1 of a Width×2
                // matrix.
                MatrixDefault reducedPassageMatrix = MatricialAnalysisTools.GetReducePassageMatrix(passageMatrix, posOfMax, posOfMax2);
             
         
                //Computation of the row axis
                ComputeRowAxis(zMatrix, diagMatrixDj, reducedPassageMatrix);

                //Computation of the column axis
                ComputeColAxis(diagMatrixDj, reducedPassageMatrix, maxMatrix);
            }
            catch (Exception e)
            {
                // The exception stops here; fields not yet assigned keep their earlier values, so
                // _eigenValues stays null if a first run fails before it is set.
                System.Windows.Forms.MessageBox.Show(e.Message);
            }

		}
		
		private float GetMin()
		{
			// Starting at 0 means the result is never positive, so it is used only after
			// ContainsNegative has found a negative cell.
			float min = 0;
			for (int i = 0; i < _matrixAnalysed.Height; i++)
			{
				for (int j = 0; j < _matrixAnalysed.Width; j++)
				{
					if (_matrixAnalysed[i, j] < min)
					{
						min = _matrixAnalysed[i, j];
					}
				}
			}
			return min;
		}

		private bool ContainsNegative()
		{
			for (int i = 0; i < _matrixAnalysed.Height; i++)
				for (int j = 0; j < _matrixAnalysed.Width; j++)
					if (_matrixAnalysed[i, j] < 0)
					{
						return true;
					}
			return false;
		}

		//Convert the matrix to have all the negative values in the matrix to positive values
		private void ConvertToPositive(float minNeg)
		{
			for (int i = 0; i < _matrixAnalysed.Height; i++)
				for (int j = 0; j < _matrixAnalysed.Width; j++)
				{
					// minNeg is negative, so this adds its magnitude: with minimum -3, a cell of
					// -3 becomes 0 and a cell of 2 becomes 5, and the order of the cells is kept.
					_matrixAnalysed[i, j] = _matrixAnalysed[i, j] - minNeg;
				}
		}

		//Compute the marginal of the line i
		private float ComputeMarginalNi(int i)
		{
			float margNi;
			margNi = 0;
        
			for(int j = 0; j < _matrixAnalysed.Width; j++)
			{
                margNi = margNi + _matrixAnalysed[i, j];
			}
			return margNi;
		}

		//Compute the marginal of the column j
		private float ComputeMarginalNj(int j)
		{
			float margNj;
			margNj = 0;      
			for(int i = 0; i < _matrixAnalysed.Height; i++)
			{
				margNj = margNj + _matrixAnalysed[i, j];
			}

			return margNj;
		}  
      
		private float[] ComputeMarginalsJ()
		{
			float[] marginalsJ = new float[_matrixAnalysed.Width];
			for (int j = 0; j < _matrixAnalysed.Width; j++)
			{
				marginalsJ[j] = ComputeMarginalNj(j); 
			}
			return marginalsJ;
		}

		private float[] ComputeMarginalsI()
		{
			float[] marginalsI = new float[_matrixAnalysed.Height];
			for (int i = 0; i < _matrixAnalysed.Height; i++)
			{
				marginalsI[i] = ComputeMarginalNi(i);
			}
			return marginalsI;
		}

		private float ComputeTotalValues(float[] marginals)
		{
			float totalDeVal = 0;
			for (int i = 0; i < marginals.Length; i++)
			{
				totalDeVal = totalDeVal + marginals[i];
			}
			return totalDeVal;
		}

		private MatrixDefault ComputeDiagMatrixDi()
		{
			MatrixDefault matrixDi;
			matrixDi = new MatrixDefault(_nbRows, _nbRows);
			// Recomputes the row sums; each diagonal entry is a row's share of the total, so row
			// sums 2 and 6 give 0.25 and 0.75.
			float[] margInbr = ComputeMarginalsI();
			float totalbrVal = ComputeTotalValues(margInbr);

			for (int i = 0; i < _nbRows; i++)
			{
				for (int j = 0; j < _nbRows; j++)
				{
					if (i == j)
					{
				
						matrixDi[i, j] = margInbr[i] / totalbrVal;
				
					}   
     
					else
					{
						matrixDi[i, j] = 0;
					}
				}
			}
			return matrixDi;
		}

		private MatrixDefault ComputeDiagMatrixDj()
		{
			MatrixDefault matrixDj;
			matrixDj = new MatrixDefault(_matrixAnalysed.Width, _matrixAnalysed.Width);
			float[] FIJ = ComputeMarginalsJ();
			float nbrN = ComputeTotalValues(FIJ);

			for (int i = 0; i < _matrixAnalysed.Width; i++)
			{
				for (int j = 0; j < _matrixAnalysed.Width; j++)
				{
					if (i == j)
					{
						matrixDj[i, j] = (FIJ[j] / nbrN);
					}
					else
					{
						matrixDj[i, j] = 0;
					}
				}
			}			
			return matrixDj;
		}

		private MatrixDefault ComputeDiagMatrixP(float totalValues)
		{
			int m , n;
			m = _matrixAnalysed.Height;
			n = _matrixAnalysed.Width;
			MatrixDefault P = new MatrixDefault(m, n);

			for (int i = 0; i < m; i++)
			{
				for (int j = 0; j < n; j++)
				{
					P[i, j] = _matrixAnalysed[i, j] / totalValues;
				}
			}
        
			return P;
		}

		private MatrixDefault InvDiagMatrix(MatrixDefault matrixDiag)
		{
			// Only diagonal cells are read; a zero weight from an all-zero row or column becomes
			// positive infinity, because float division by zero does not throw.
			MatrixDefault matrixDiag1 = new MatrixDefault(matrixDiag.Height,matrixDiag.Height);
			for (int i = 0 ; i < matrixDiag.Height ; i++)
			{
				for (int j = 0 ; j < matrixDiag.Height  ; j++)
				{
					if (i == j)
					{
						matrixDiag1[i,j] = 1 / matrixDiag[i,j];;
					}
					else
					{
						matrixDiag1[i,j] = 0;
					}
				}
			}
			return matrixDiag1;
		}

		private MatrixDefault SqrtDiagMatrix(MatrixDefault diagMatrix)
		{
        	MatrixDefault diagMatrix1 = new MatrixDefault(diagMatrix.Height,diagMatrix.Height);

			for (int i = 0 ; i < diagMatrix1.Height ; i++)
			{
				for (int j = 0 ; j < diagMatrix1.Height  ; j++)
				{
					if (i == j)
					{
						// Every input here is non-negative: either weights after the shift or
						// eigenvalues chosen by searches that start at 0.
						diagMatrix1[i,j] = (float)System.Math.Sqrt(System.Convert.ToDouble(diagMatrix[i, j]));
					}
					else
					{
						diagMatrix1[i,j] = 0;
					}
				}
			}
			return diagMatrix1;
		}

		private MatrixDefault ComputeZMatrix(MatrixDefault matrixDi, MatrixDefault matrixDj, MatrixDefault matrixP)
		{
			MatrixDefault matrixZ = new MatrixDefault(_matrixAnalysed.Height, _matrixAnalysed.Width);
        
			MatrixDefault inverseMatrixDi = InvDiagMatrix(matrixDi);	
			MatrixDefault inverseMatrixDj = InvDiagMatrix(matrixDj);
			MatrixDefault indentityMatrixDiag = MatrixDefault.UnitMatrix(_matrixAnalysed.Height, _matrixAnalysed.Width);

			// Cell (i,j) is p_ij/(r_i·c_j) minus the matching cell of indentityMatrixDiag; for
			// example, p_ij 0.1 with row weight 0.25 and column weight 0.4 gives a quotient of 1.
			matrixZ = (inverseMatrixDi * matrixP * inverseMatrixDj) - indentityMatrixDiag;

			return matrixZ;
		}

		private MatrixDefault ComputeHMatrix(MatrixDefault matrixDi, MatrixDefault matrixZ, MatrixDefault matrixDj)
		{
        	MatrixDefault matrixH = new MatrixDefault(_matrixAnalysed.Height ,_matrixAnalysed.Width);
			MatrixDefault transMatrixZ = ~matrixZ;
			MatrixDefault sqrtMatrixDj = SqrtDiagMatrix(matrixDj);
			//optim de la matrice H
			matrixH = sqrtMatrixDj * transMatrixZ * matrixDi * matrixZ * sqrtMatrixDj;

			return matrixH;
		}


		private void ComputeRowAxis(MatrixDefault matrixZ, MatrixDefault matrixDiagDj, MatrixDefault matrixEigenVectors)
		{           	

			MatrixDefault matrixSqrtDj = SqrtDiagMatrix(matrixDiagDj);
			// Row coordinates are Z·sqrt(Dj)·U, one row per table row and one column per chosen
			// eigenvector, and they replace the placeholder set in the constructor.
			_rowValues = matrixZ * matrixSqrtDj * matrixEigenVectors;
		}

		private void ComputeColAxis(MatrixDefault matrixDiagDj, MatrixDefault matrixEigenVectors, MatrixDefault matrixDiag)
		{
			MatrixDefault matrixDj = InvDiagMatrix(matrixDiagDj);
			matrixDj = SqrtDiagMatrix(matrixDj);

			MatrixDefault matrixSD = SqrtDiagMatrix(matrixDiag);
			// Column coordinates are Dj^(-1/2)·U·sqrt(Λ), where Λ holds max1 and max2, which gives
			// a Width×2 matrix.
			_colValues = matrixDj * matrixEigenVectors * matrixSD;
		}
		
		//Property
		public MatrixDefault MatrixColValues
		{
			get {return _colValues;}
			set {_colValues = value;}
		}

		public MatrixDefault MatrixRowValues
		{
			get {return _rowValues;}
			set {_rowValues = value;}
		}

		public VectorDefault EigenValues
		{
			get {return _eigenValues;}
			set {_eigenValues = value;}
		}

	}//end of class CorrespondenceAnalysis
}
