using System;

namespace Peltatec
{
	/// <summary>
	/// Summary description for DistanceAnalyse.
	/// </summary>
	/// 

	public class DistanceAnalyse
	{
		private MatrixDefault _matrixAnalysed;
		private int _lengthMatrix;
		private bool _isSym;

		private VectorDefault _eigenValues;

		//Constructor
		public DistanceAnalyse(MatrixDefault matrixAnalysed, bool isSym)
		{
			// Cloned so that the transformations below never alter the caller's matrix.
			_matrixAnalysed = (MatrixDefault)matrixAnalysed.Clone();
			_lengthMatrix = matrixAnalysed.Height;
			_isSym = isSym;
		}

		//Principal method used to compute
		public MatrixDefault AnalyseDistance()
		{
			//The matrix is symetric, it can be a similarities matrix. So we check and transform it in a dissimilarites matrix
			if (_isSym)
			{
				// Subtracting the maximum makes every value zero or less, so the greatest
				// similarity becomes distance 0.
				TransformSimByDissim();
			}

			//Verification of the triangular inequaltity
			if (!VerifTriangInequality())
			{
				// Order matters here: the similarity transform runs first, so this check sees
				// dissimilarities.
				ReplaceByDistance();
			}

			//The computing of the matrix
			MatrixDefault matrixSScale;
			
			// Compute the decomposition B
			matrixSScale = ScaleBMatrix();

            //To save the eigen values
            SymmetricMatrixSVD symBJHC = new SymmetricMatrixSVD(matrixSScale);
            // The eigenvalues cover every dimension, including negative ones that come from a
            // non-Euclidean table.
            double[] dataEigenValues = symBJHC.Eigenvalues;
			
			_eigenValues = CreateVector(dataEigenValues);

           
            MatrixDefault PassageMatrix = GetPassageMatrix(symBJHC);
			
            //Bdiag
            MatrixDefault DMatrix = GetDiagMatrix(symBJHC);

            double max1 = GetMaxEigenValues(symBJHC); //max1 is the greatest eigenValue
            double max2 = GetSecondMaxEigenValues(symBJHC, max1); //max2 is the second max1
            MatrixDefault MaxMatrix = GetReduceDiagMatrix(max1, max2);   //the diag matrix with the two greatest values

            // The same exact-value lookup as in MatricialAnalysisTools; if there is no match,
            // position 0 is used.
            int posOfMax = GetPosValue(DMatrix, (float)max1);
            // The first eigenvalue's cell is cleared, so a second eigenvalue tied with it is found
            // in its own column.
            DMatrix[posOfMax, posOfMax] = float.NaN;
            int posOfMax2 = GetPosValue(DMatrix, (float)max2);
            MatrixDefault reducedPassageMatrix = GetReducePassageMatrix(PassageMatrix, posOfMax, posOfMax2);

            // The result is n x 2: row i holds item i's plane coordinates, and each column is
            // scaled by the square root of its eigenvalue.
            MatrixDefault x = GetX(MaxMatrix, reducedPassageMatrix);

			return x;
		}

		private VectorDefault CreateVector(double[] eigenValues)
		{
			VectorDefault vEigenValues = new VectorDefault(eigenValues.Length);
			for (int i = 0 ; i < eigenValues.Length ; i++)
			{
				vEigenValues[i] = (float)eigenValues[i];
			}

			return vEigenValues;
		}

		//Verification of the triangular inequality,
		//return true if it holds for every triple, else false
		private bool VerifTriangInequality()
		{
			for (int i = 0 ; i < _lengthMatrix ; i++)
			{
				for (int j = 0 ; j < _lengthMatrix ; j++)
				{
					for (int h = 0 ; h < _lengthMatrix ; h++)
					{
						// Only pairs with i > j are tested, so d(i,j) is read from the lower
						// triangle only.
						if (i > j && h != j && h != i)   //avoid case where _matrixAnalysed[i, i] = 0
						{
							// Example: d(i,j)=5, d(i,h)=1 and d(h,j)=2 fail the check because 5 >
							// 3.
							if (_matrixAnalysed[i, j] > _matrixAnalysed[i, h] + _matrixAnalysed[h, j])    //this is the principal inequaltity
							{
								return false;
							}
						}
					}
				}
			}
			return true;
		}


		//Compute the constant C
		private float ScaleConstC()
		{
			// Starting at 0 means C is never negative.
			float maxC = 0;
			float temp;
			for (int i = 0 ; i < _lengthMatrix ; i++)
			{
				for (int j = 0 ; j < _lengthMatrix ; j++)
				{
					for (int h = 0 ; h < _lengthMatrix ; h++)
					{
						if (i > j)
						{
							temp = _matrixAnalysed[i, j] - _matrixAnalysed[i, h] - _matrixAnalysed[h, j];
							if (temp > maxC)
							{
								maxC = temp;
							}																
						}
					}
				}
			}
			return maxC;
		} //end ScaleConstC()

		//Replace Dij = σij
		private void ReplaceByDistance()
		{
			// C is computed before any cell is changed, so every cell is shifted by the same
			// constant.
			float scaleConstC = ScaleConstC();

			for (int i = 0 ; i < _lengthMatrix ; i++)
			{
				for (int j = 0 ; j < _lengthMatrix ; j++)
				{
					//If it is a dissimilarities matrix
					if (i != j)
					{
						// The diagonal is forced to 0 so that each item stays at distance zero
						// from itself.
						if(_isSym)
							_matrixAnalysed[i, j] = scaleConstC - _matrixAnalysed[i, j];									
						else
							_matrixAnalysed[i, j] = scaleConstC + _matrixAnalysed[i, j];									
					}
					else
					{
						_matrixAnalysed[i, j] = 0;
					}
				}
			}		
		}//end Replace


		private void TransformSimByDissim()
		{
			//Find Max
			float max = GetMaxValue();	

			//Transform in dissimilarities
			for (int i = 0 ; i < _lengthMatrix ; i++)
			{
				for (int j = 0 ; j < _lengthMatrix ; j++)
				{
					_matrixAnalysed[i, j] = _matrixAnalysed[i, j] - max;					

				}
			}
		}

		
		//Return the maximum value
		private float GetMaxValue()
		{
			// Only the strict lower triangle is scanned and the diagonal is ignored; starting at 0
			// means the result is never below 0.
			float max = 0;
			float temp;
		
			for (int i = 0 ; i < _lengthMatrix ; i++)
			{
				for (int j = 0 ; j < _lengthMatrix ; j++)
				{
					if (i > j)
					{
						temp = _matrixAnalysed[i, j];
						if (temp > max)
						{
							max = temp;
						}																
					}
				}
			}

			return max;
		}


		//Compute the sclale B matrix		
		private MatrixDefault ScaleBMatrix()
		{
			MatrixDefault S;   // Matrice des similarités
	
			float Half = 0.5f;
	
			S = new MatrixDefault(_lengthMatrix , _lengthMatrix);
		
			for(int i = 0 ; i < _lengthMatrix ; i++)
			{				
				for(int j = 0 ; j < _lengthMatrix ; j++)
				{
					// Double centring, B = -1/2 (d^2 - row mean - column mean + grand mean) of the
					// squared values. Example with n=2 and d01=d10=2: B00 = 0 + 1 + 1 - 1 = 1 and
					// B01 = -2 + 1 + 1 - 1 = -1. Sum3 is recomputed for every cell, so the cost
					// grows as n^4.
					S[i,j] = -Half * (float)Math.Pow(_matrixAnalysed[i, j], 2) + Half * Sum1(i) + Half * Sum2(j) - Half * Sum3();       
				}
			}	
	
			return S;
		}


		private float Sum1(int j)
		{
			float s1 = 0;
			for(int i = 0 ; i < _lengthMatrix ; i++)
			{
				// Mean of the squared entries of row j.
				s1 += (float)Math.Pow(_matrixAnalysed[j, i], 2) / _lengthMatrix;
			}
		    return s1;
		}

		private float Sum2(int k)
		{
			float s2=0;
	
			for(int i = 0 ; i < _lengthMatrix ; i++)
			{
				s2 += (float)Math.Pow(_matrixAnalysed[i, k], 2) / _lengthMatrix;
			}

			return s2;
		}

		private float Sum3()
		{
			float s3 = 0;

			for(int j = 0 ; j < _lengthMatrix ; j++)
			{
				for(int k = 0 ; k < _lengthMatrix ; k++)
				{
					// Grand mean of all squared entries.
					s3 += (float)Math.Pow(_matrixAnalysed[j, k], 2) / (float)Math.Pow(_lengthMatrix, 2);
				}
			}
		
			return s3;
		}		


		//Get the diag matrix
		//@params : svd -> a symetric matrix
		//@return : the diag matrix
        private MatrixDefault GetDiagMatrix(SymmetricMatrixSVD svd)
		{
			MatrixDefault diag = new MatrixDefault(_lengthMatrix, _lengthMatrix);
            double[] dataEigenValues = svd.Eigenvalues;

			for (int i = 0 ; i < _lengthMatrix ; i++)
			{
				for (int j = 0 ; j < _lengthMatrix ; j++)
				{
					if (i == j)
					{
						// The diagonal is kept in decomposition order, which matches the
						// eigenvector columns.
						diag[i, j] = (float)dataEigenValues[i];
					}
					else
					{
						diag[i, j] = 0;
					}
				}
			}
			return diag;
		}
		
		//Get the diag matrix with the two greatest values
		private MatrixDefault GetReduceDiagMatrix(double max1, double max2)
		{
			MatrixDefault reducedDiagMatrix = new MatrixDefault(2, 2);
			reducedDiagMatrix[0, 0] = (float)max1;
			reducedDiagMatrix[1, 1] = (float)max2;
			reducedDiagMatrix[0, 1] = 0;
			reducedDiagMatrix[1, 0] = 0;

			return reducedDiagMatrix;
		}


		//Return max1: the biggest value
		//@params : svd
		//@return : max1
        private double GetMaxEigenValues(SymmetricMatrixSVD svd)
		{
			double[] eigenValuesList = svd.Eigenvalues;
			double max = 0;

			for (int i = 0 ; i < eigenValuesList.Length ; i++)
			{
				if (eigenValuesList[i] > max)
				{
					max = eigenValuesList[i];
				}
			}
			return max;
		}

		
		//Return max2, the second biggest value
		//@params : svd
		//@return : max2
        private double GetSecondMaxEigenValues(SymmetricMatrixSVD svd, double max1)
		{
			double[] eigenValuesList = svd.Eigenvalues;

			double max = 0;
			bool max1Skipped = false;

			//One value equal to max1 is skipped so that the biggest value is not returned again;
			//a second value equal to it is kept
			for (int i = 0 ; i < eigenValuesList.Length ; i++)
			{
				// If no other value is positive, the result is 0.
				if (!max1Skipped && eigenValuesList[i] == max1)
				{
					max1Skipped = true;
				}
				else if (eigenValuesList[i] > max)
				{
					max = eigenValuesList[i];
				}
			}
			return max;
		}

		//Get the position value
		//@params : the matrix, the value
		//@return : the row of the value
		private int GetPosValue(MatrixDefault matrix, float valueMatrix)
		{
			for (int i = 0 ; i < matrix.Width ; i++)
			{
				for (int j = 0 ; j < matrix.Width ; j++)
				{
					// Exact float comparison; the row of the first match is returned.
					if (matrix[i, j] == valueMatrix)
						return i;
				}
			}
			// When nothing matches, 0 is returned, which selects the first column.
			return 0; //error
		}

		//Get the passage matrix
        private MatrixDefault GetPassageMatrix(SymmetricMatrixSVD svd)
		{
			MatrixDefault transform = new MatrixDefault(_lengthMatrix, _lengthMatrix);
            double[,] dataEigen = svd.Eigenvectors;

			for (int i = 0 ; i < _lengthMatrix ; i++)
			{
				for (int j = 0 ; j < _lengthMatrix ; j++)
				{
					transform[i, j] = (float)dataEigen[i, j];
				}
			}
			return transform;
		}
		
		//Get the P'
		private MatrixDefault GetReducePassageMatrix(MatrixDefault matrixPassage, int pos1, int pos2)
		{
			// Row i copies the passage entries found in columns pos1 and pos2.
			MatrixDefault reducedMatrix = new MatrixDefault(_lengthMatrix, 2);
			
			//2 for
			for(int i = 0; i < _lengthMatrix; i++)
			{
				for (int j = 0 ; j < _lengthMatrix ; j++)
				{
					if (j == pos1)
					{
						reducedMatrix[i, 0] = matrixPassage[i, j];
					}
					if (j == pos2)
					{
						reducedMatrix[i, 1] = matrixPassage[i, j];
					}
				}
			}
			return reducedMatrix;
		}

		//Just convert a dataMatrix to double
		private double[,] ConvertDataMatrixToDouble(float[,] dataMatrix)
		{
			int matrixLength = dataMatrix.GetLength(0);
			double[,] convertedMatrix = new double[matrixLength, matrixLength];
			for (int i = 0 ; i < matrixLength ; i++)
			{
				for (int j = 0 ; j < matrixLength ; j++)
				{
					convertedMatrix[i, j] = (double)dataMatrix[i, j];
				}
			}
			return convertedMatrix;
		}

		//Compute the X
		private MatrixDefault GetX(MatrixDefault DMatrix, MatrixDefault PassageMatrix)
		{
			
			MatrixDefault xMatrix = new MatrixDefault(_lengthMatrix, 2);
			for (int i = 0 ; i < 2 ; i++)
			{
				for (int j = 0 ; j < 2 ; j++)
				{
					if (i == j)
					{
						// Changes the caller's DMatrix in place; the square root of a negative
						// eigenvalue gives NaN.
						DMatrix[i, j] = (float)Math.Sqrt(DMatrix[i, j]);
					}
				}
			}
			// An n x 2 passage matrix times a 2 x 2 diagonal matrix gives n x 2 coordinates.
			xMatrix = PassageMatrix * DMatrix;

			return xMatrix;
		}

		//Get Eign Values
		public VectorDefault EigenValues
		{
			get {return _eigenValues;}
			set {_eigenValues = value;}
		}

	}//end of class DistanceAnalyse
}//end of namespace
