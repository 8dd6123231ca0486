using System;


namespace Peltatec
{
	/// <summary>
      /// SVD algorithm for symmetric matrices
      /// </summary>
      
      public class SymmetricMatrixSVD
      {
            // optimization criterion (number of iterations)
            static readonly int maxIterations = 100;
            // optimization criterion (precision)
            static readonly double epsPrec = 1.0e-15;

            // the dimension of the squared matrix
            int size;
                  
            // the matrix of eigenvectors in column order
            // eigenVectors[*, i] is the i-th eigenvector
            double[,] eigenVectors;

            // the diagonal of the input matrix
            // at the end of the algorithm, it will contain the eigenvalues
            double[] diagonal;

            /// <summary>
            /// Initializes a new instance of the SymmetricMatrixSVD class
            /// </summary>
            /// <param name="symmetricMatrix"> the symmetric matrix to decompose. It is assumed that
            /// it is squared, although only the upper triangle will be read.  </param>
            
            public SymmetricMatrixSVD(MatrixDefault symmetricMatrix)
            {
                  // get the dimension of the squared input matrix
                  this.size = symmetricMatrix.Height;

                  // For a non-square input, diagonal and eigenVectors stay null, so both
                  // properties return null.
                  if (size != symmetricMatrix.Width)
                  {
                        System.Windows.Forms.MessageBox.Show("La matrice n'est pas une matrice carrée");
                        return;
                  }

                  double[,] doubleMatrix = ConvertDataMatrixToDouble(symmetricMatrix.Data);

                  // diagonal starts as the input's diagonal and is refreshed after every sweep
                  // until it holds the eigenvalues.
                  this.diagonal = CopyDiag(doubleMatrix);

                  // allocate the vector to store the eigenvectors
                  this.eigenVectors = new double[size, size];

                  // full the diagonal of the vector of eigenvectors
                  FillDiag(eigenVectors);
                  // eigenVectors starts as the identity so that each rotation accumulates into it.
                  compute(doubleMatrix);
            }

            /// <summary>
            /// Copys the diagonal into the array
            /// </summary>
            ///
            /// <param name="matrix"> the matrix to handle </param>
            ///
            /// <returns> the array that contains the diagonal </returns>
            
            private double[] CopyDiag(double[,] matrix)
            {
                  double[] output = new double[size];
                  
                  for (int i = 0; i < size; i++)
                          for (int j = 0; j < size; j++)
                                  if (i == j)
                                          output[i] = matrix[i,j];
                  
                  return output;
            }
            
            /// <summary>
            /// Full the diagonal of the matrix by 1s
            /// </summary>
            /// <param name="matrix"> the matrix to handle </param>
			
            private void FillDiag(double[,] matrix)
            {
                  for (int i = 0; i < size; i++)
                          for (int j = 0; j < size; j++)
                                  if (i == j)
                                          matrix[i,j] = 1.0;
            }

            /// <summary>
            /// Clones a vector into a new one
            /// </summary>
            /// <param name="vector"> the vector to clone </param>
            /// <returns> the new vector cloned from the former one </returns>
            /// 
            
            private double[] CloneVector(double[] vector)
            {
                  double[] output = new double[vector.Length];
                  for (int i = 0; i < vector.Length; i++)
                          output[i] = vector[i];
                  return output;
            }

            /// <summary>
            /// Clones a matrix into a new one
            /// </summary>
            /// <param name="matrix"> the matrix to clone </param>
            /// <returns> the new matrix cloned from the former one </returns>
            
            private double[,] CloneMatrix(double[,] matrix)
            {
                  double[,] output = new double[size, size];
                  for (int i = 0; i < size; i++)
                          for (int j = 0; j < size; j++)
                                  output[i, j] = matrix[i, j];

                  return output;
            }

            
            
            /// <summary>
            /// Just convert a dataMatrix to double matrix
            /// </summary>
            /// 
            
            private double[,] ConvertDataMatrixToDouble(float[,] dataMatrix)
		      {
			            int matrixLength = dataMatrix.GetLength(0);
			      double[,] convertedMatrix = new double[matrixLength, matrixLength];
			
			                       for (int i = 0 ; i < matrixLength ; i++)
			                              for (int j = 0 ; j < matrixLength ; j++)
				                                    convertedMatrix[i, j] = Convert.ToDouble(dataMatrix[i, j]);

			          return convertedMatrix;
		      }
            
            /// <summary>
            /// Decompose the matrix with the Jacobi algorithm
            /// </summary>
            /// <remarks> This is a general Jacobi algorithm, not a one-pass algorithm
            /// (i.e. iterative). After the method executes, the diagonal contains the
            /// eigenvalues, and the columns of eigenVectors contain the
            /// corresponding eigenvectors. </remarks>
            
            private void compute(double[,] symmetricMatrix)
            {
                  // Exceptions are only written to the console, and the results are left as they
                  // stood at that point.
                  try
                  {
                        // tolerance
                        double tol;

                        // some vectors
                        double[] b = CloneVector(diagonal);
                        double[] z = new double[size];

                        double[,] a = CloneMatrix(symmetricMatrix);

                        // At most 100 sweeps run; if the off-diagonal sum never reaches exactly 0,
                        // the last state is kept.
                        for (int iterations = 1; iterations <= maxIterations; iterations++)
                        {
                              double notDiagonal = 0.0;
                              // Sum of absolute values of the upper triangle; the lower triangle
                              // is never read.
                              for (int i = 0; i < size - 1; i++)
                                    for (int j = i + 1; j < size; j++)
                                          notDiagonal += Math.Abs(a[i,j]);

                              // precision test
                              if (notDiagonal == 0.0)
                                    return;

                              // reduce computation time as we search a good approximation of the eigenvectors
                              if (iterations < 5)
                                    tol = 0.2 * notDiagonal/(size * size);
                              else
                                    tol = 0.0;

                              // In the first four sweeps only elements above tol are rotated.
                              // Example: n=3 with an off-diagonal sum of 0.9 gives tol = 0.2*0.9/9
                              // = 0.02.
                              for (int i = 0; i < size - 1; i++)
                              {
                                    for (int j = i + 1; j < size; j++)
                                    {
                                          // t is the tangent of the rotation angle
                                          // c is the cosine of the rotation angle
                                          // s is the sine of the rotation angle

                                          double t, c, s, theta, tau;

                                          // is the absolute value of the element
                                          double absolute = Math.Abs(a[i,j]);

                                          // execute a plane (Jacobi) rotation
                                          if (iterations > 5 && absolute < epsPrec * Math.Abs(diagonal[i]) && absolute < epsPrec * Math.Abs(diagonal[j]))
                                                a[i,j] = 0.0;
                                          else if (Math.Abs(a[i,j]) > tol)
                                          {
                                                // When a[i,j] is tiny next to theta, t is taken as
                                                // a/theta so that squaring theta cannot overflow.
                                                theta = diagonal[j] - diagonal[i];

                                                if (absolute < epsPrec * Math.Abs(theta))
                                                      t = a[i,j]/theta;
                                                else
                                                {
                                                      double normalTheta = 0.5 * theta/a[i,j];

                                                      // The smaller root of t^2 + 2*normalTheta*t - 1 = 0,
                                                      // which keeps the rotation angle at 45 degrees or
                                                      // less.
                                                      t = 1.0/(Math.Abs(normalTheta) + Math.Sqrt(1.0 + normalTheta * normalTheta));
                                                      if (normalTheta < 0.0)
                                                            t = -t;
                                                }

                                                // c and s follow from t = tan(angle).
                                                c = 1.0/Math.Sqrt(1.0 + t * t);
                                                s = t * c;
                                                // tau = s/(1+c) lets jacobiRotate write each update
                                                // as a small correction to the old value.
                                                tau = s/(1.0 + c);

                                                theta = t * a[i,j];

                                                // z records the change for the sweep-end merge,
                                                // while diagonal is updated at once for the pairs
                                                // that follow.
                                                z[i] = z[i] - theta;
                                                z[j] = z[j] + theta;

                                                diagonal[i] = diagonal[i] - theta;
                                                diagonal[j] = diagonal[j] + theta;

                                                a[i,j] = 0.0;

                                                // The three loops reach the elements of rows and
                                                // columns i and j through the upper triangle only:
                                                // q<i, then i<q<j, then q>j.
                                                for (int q = 0; q < i; q++)
                                                {
                                                      jacobiRotate(a, tau, s, q, i, q, j);
                                                }

                                                for (int q = i + 1; q < j; q++) 
                                                {
                                                      jacobiRotate(a, tau, s, i, q, q, j);
                                                }

                                                for (int q = j + 1; q < size; q++)
                                                {
                                                      jacobiRotate(a, tau, s, i, q, j, q);
                                                }

                                                for (int q = 0; q < size; q++)
                                                {
                                                      // The same rotation applied to eigenvector columns i
                                                      // and j.
                                                      jacobiRotate(eigenVectors, tau, s, q, i, q, j);
                                                }
                                          }
                                    }
                              }

                              // Merge the sweep's accumulated changes and reset z for the next
                              // sweep.
                              for (int i = 0; i < size; i++)
                              {
                                    b[i] = b[i] + z[i];
                                    diagonal[i] = b[i];
                                    z[i] = 0.0;
                              }
                        }
                  }
                  catch (System.SystemException e)
                  {
                        System.Console.WriteLine(e.Message);
                  }
            }
            
            /// <summary>
            /// Execute a Jacobi rotation
            /// </summary>
            /// <param name="m"> the matrix </param>
            /// <param name="rot"> the factor of rotation </param>
            /// <param name="dil"> the factor of dilatation </param>
            /// <param name="j1"> row of the first element </param>
            /// <param name="k1"> column of the first element </param>
            /// <param name="j2"> row of the second element </param>
            /// <param name="k2"> column of the second element </param>
            
            private void jacobiRotate(double[,] m, double rot, double dil, int j1, int k1, int j2, int k2)
            {
                  double tmp1 = m[j1, k1];
                  double tmp2 = m[j2, k2];

                  // New value = g - s(h + g*tau) and h + s(g - h*tau), which is the plane rotation
                  // written in terms of tau.
                  m[j1, k1] = tmp1 - dil * (tmp2 + tmp1 * rot);
                  m[j2, k2] = tmp2 + dil * (tmp1 - tmp2 * rot);      
            }
            


            /// <summary>
            /// Gets the eigenvalues of the decomposition
            /// </summary>
            
            public double[] Eigenvalues
            {
                  // Returns the internal array itself, so a caller that changes it changes this
                  // object's eigenvalues.
                  get { return diagonal; }
            }

            /// <summary>
            /// Gets the eigenvectors of the decomposition
            /// </summary>

            public double[,] Eigenvectors
            {
                  get { return eigenVectors; }
            }
      }
}
