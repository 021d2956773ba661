using System;
using Accord.Math;
using Accord.Math.Decompositions;

namespace MatrixOperations
{
    class Program
    {
        static void Main(string[] args)
        {

            // Determinant is 1*(1*2 - 2*6) = -10, found by expanding along the last row; being
            // nonzero, Inverse and Solve have a unique answer.
            double[,] matrix1 = { { 1, 2, 3 }, { 6, 2, 0 }, { 0, 0, 1 } };
            // This is twice the identity, so multiplying matrix1 by it gives the same result as
            // scaling matrix1 by 2.
            double[,] matrix2 = { { 2, 0, 0 }, { 0, 2, 0 }, { 0, 0, 2 } };


            /////////// Matrix construction ////////////

            // Multiplying a 3-by-3 identity matrix by two.
            Matrix.Multiply(Matrix.Identity(3), 2);

            // Constructing a 3-by-3 diagonal matrix with value 2 in diagonals.
            Matrix.Diagonal(3, 2);

            // Constructing a 3-by-3 identity matrix (with values 1 on main diagonal).
            Matrix.Identity(3);


            /////////// Matrix transformation ////////////

            // Adding
            Matrix.Add(matrix1, matrix2);

            // Subtracting
            Matrix.Subtract(matrix1, matrix2);

            // Multiplying a matrix by a scalar
            Matrix.Multiply(matrix1, 0.5);

            // Multiplying a matrix by a vector
            Matrix.Multiply(matrix1, new double[] { 1, 2, 3 });

            // Multiplying matrices
            Matrix.Multiply(matrix1, matrix2);

            // Transposing a matrix
            Matrix.Transpose(matrix1);

            // Hadamard product
            Matrix.ElementwiseMultiply(matrix1, matrix2);

            // Hadamard division
            Matrix.ElementwiseDivide(matrix1, matrix2);


            /////////// Matrix decomposition ////////////

            // Determinant
            Matrix.Determinant(matrix1);

            // Trace
            Matrix.Trace(matrix1);

            // Sum
            var sum1 = Matrix.Sum(matrix1);
            // Summing the partial sums again gives the total of all nine entries,
            // 1+2+3+6+2+0+0+0+1 = 15.
            Matrix.Sum(sum1);
            // One dimension yields the column sums {7,4,4} and the other the row sums {6,8,1}.
            var sum2 = Matrix.Sum(matrix1, dimension: 0);
            var sum3 = Matrix.Sum(matrix1, dimension: 1);

            // Inverse
            Matrix.Inverse(matrix1);

            // Pseudo-inverse
            Matrix.PseudoInverse(matrix1);

            // Solve
            Matrix.Solve(matrix1, matrix2);

            // Find
            double[] data = { 5, 2, 2, 7, 1, 0 };
            // Find returns positions, not values: here {0,3}, where 5 and 7 sit.
            int[] idx = Matrix.Find(data, e => e > 2);

            // Submatrix
            var sub = Matrix.Submatrix(data, idx);   // {5,7}

            // To 1D-Array
            Matrix.ToArray(matrix1);

            // Get column vector(s)
            Matrix.GetColumn(matrix1, 0);

            // Get row vector(s)
            Matrix.GetRow(matrix2, 1);

            // Element-wise absolute value:
            Matrix.Abs(matrix1);

            // Apply function element-wise:
            Matrix.Apply(data, e => e + 1);

            // Normed products:
            double[] x = new double[] { 1, 2, 3 };
            double[] y = new double[] { 4, 5, 6 };
            // Inner product is 1*4 + 2*5 + 3*6 = 32; the outer product is the 3-by-3 table of
            // pairwise products.
            Matrix.InnerProduct(x, y);
            Matrix.OuterProduct(x, y);
            Matrix.CartesianProduct(x, y);
            double[] a = new double[] { 1, 2, 3, 4 };
            // The element count must equal rows times columns, here 4 = 2*2.
            Matrix.Reshape(a, 2, 2);


            // Singular Value Decomposition of matrix1
            SingularValueDecomposition svd = new SingularValueDecomposition(matrix1);
            var U = svd.LeftSingularVectors;
            var S = svd.Diagonal;
            var V = svd.RightSingularVectors;


            // Singular Value Decomposition of matrix1's transpose
            //  note that U, S and V will be interchanged.
            var tmatrix1 = Matrix.Transpose(matrix1);
            // The transpose of U*S*V' is V*S*U', so the left and right factors swap while the
            // singular values stay the same.
            SingularValueDecomposition svd2 = new SingularValueDecomposition(tmatrix1);
            var U2 = svd2.RightSingularVectors;
            var S2 = svd2.Diagonal;
            var V2 = svd2.LeftSingularVectors;

            // Eigenvalue decomposition
            EigenvalueDecomposition evd = new EigenvalueDecomposition(matrix1);
            var eigenvectors = evd.Eigenvectors;
            var diagonal = evd.DiagonalMatrix;

            // QR decomposition
            QrDecomposition qr = new QrDecomposition(matrix1);
            var Q = qr.OrthogonalFactor;
            var R = qr.UpperTriangularFactor;

            // Cholesky decomposition
            //  note: matrix must be symmetric positive definite, as matrix2 is
            CholeskyDecomposition chol = new CholeskyDecomposition(matrix2);
            var tri = chol.LeftTriangularFactor;

            // LU decomposition
            LuDecomposition lud = new LuDecomposition(matrix1);
            var lower = lud.LowerTriangularFactor;
            var upper = lud.UpperTriangularFactor;
        }
    }
}
