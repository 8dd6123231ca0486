/*
 * Static helpers used by CorrespondenceAnalysis to turn SymmetricMatrixSVD output into float
 * matrices and reduce it to two dimensions. A caller finds max1, passes it to
 * GetSecondMaxEigenValues, locates both values in the diagonal built by GetDiagMatrix with
 * GetPosValue, and passes those positions to GetReducePassageMatrix.
 */
using System;

namespace Peltatec
{
	public class MatricialAnalysisTools
	{
		public MatricialAnalysisTools()
		{
		}

		//Get the diag matrix
		public static MatrixDefault GetDiagMatrix(double[] eigenValues)
		{
            MatrixDefault diag = new MatrixDefault(eigenValues.Length, eigenValues.Length);

			for (int i = 0 ; i < eigenValues.Length ; i++)
			{
				for (int j = 0 ; j < eigenValues.Length ; j++)
				{
					if (i == j)
					{
						diag[i, j] = (float)eigenValues[i];
					}
					else
					{
						diag[i, j] = 0;
					}
				}
			}
			return diag;
		}

		//GET EigenVectors
		public static MatrixDefault GetEigenVectors(double[,] eigenVectors)
		{
			// The side length is the square root of the element count, so the array must be
			// square: a 4×4 array has Length 16 and gives limit 4.
			int limit = (int)Math.Sqrt(eigenVectors.Length);
			MatrixDefault transform = new MatrixDefault(limit, limit);
			for (int i = 0 ; i < limit ; i++)
			{
				for (int j = 0 ; j < limit ; j++)
				{
					transform[i, j] = (float)eigenVectors[i, j];
				}
			}
			return transform;
		}
      

		//Get max1 --> Greatest eigenValue
		public static double GetMaxEigenValues(double[] eigenValues)
		{
			// Starting at 0 means a negative eigenvalue is never returned, and an array with no
			// positive value gives 0.
			double maxA = 0;

			for (int i = 0 ; i < eigenValues.Length ; i++)
			{
				if (eigenValues[i] > maxA)
				{
					maxA = eigenValues[i];
				}
			}
			return maxA;
		}

		//Get max2 --> greatest eigenValue that differs from max1
		public static double GetSecondMaxEigenValues(double[] eigenValues, double max1)
		{
			double maxB = 0;

			for (int i = 0 ; i < eigenValues.Length ; i++)
			{
				// Every value equal to max1 is excluded, so a repeated top eigenvalue is not
				// returned twice.
				if (eigenValues[i] > maxB && eigenValues[i] != max1)
				{
					maxB = eigenValues[i];
				}
			}
			return maxB;
		}


		//Get the position value in the diag matrix
		public static int GetPosValue(MatrixDefault matrix, float valueMatrix)
		{
			// Both loops use Width, so the matrix is treated as square; the row of the first equal
			// cell is returned, or 0 when no cell matches.
			for (int i = 0 ; i < matrix.Width ; i++)
			{
				for (int j = 0 ; j < matrix.Width ; j++)
				{
					if (matrix[i, j] == valueMatrix)
						return i;
				}
			}
			return 0; //error
		}
	
		//Get the arranged passage matrix
		public static MatrixDefault GetReducePassageMatrix(MatrixDefault matrixPassage, int pos1, int pos2)
		{
			MatrixDefault reducedMatrix = new MatrixDefault(matrixPassage.Height, 2);
			
			//2 for
			for(int i = 0; i < matrixPassage.Height; i++)
			{
				// j runs up to Height, so the passage matrix is treated as square.
				for (int j = 0 ; j < matrixPassage.Height ; j++)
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
	
		//Convert a dataMatrix to double matrix
		public static double[,] ConvertDataMatrixToDouble(float[,] dataMatrix)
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
	
		//Get the diag matrix witht he two greates values
		//@params : max1 (first greatest) , max2
		//@return : the new diag matrix
		public static MatrixDefault GetReduceDiagMatrix(double max1, double max2)
		{
			MatrixDefault reducedDiagMatrix = new MatrixDefault(2, 2);
			reducedDiagMatrix[0, 0] = (float)max1;
			reducedDiagMatrix[1, 1] = (float)max2;
			reducedDiagMatrix[0, 1] = 0;
			reducedDiagMatrix[1, 0] = 0;

			return reducedDiagMatrix;
		}
	}
}
