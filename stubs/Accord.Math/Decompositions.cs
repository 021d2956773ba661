// Replaces the Accord.Math package, which the NuGet registry here does not serve; computes with MathNet.Numerics.
using MathNet.Numerics.LinearAlgebra.Factorization;

namespace Accord.Math.Decompositions
{
    public class SingularValueDecomposition(double[,] value)
    {
        readonly Svd<double> svd = Matrix.Dense(value).Svd();
        public double[,] LeftSingularVectors => svd.U.ToArray();
        public double[] Diagonal => svd.S.ToArray();
        public double[,] RightSingularVectors => svd.VT.Transpose().ToArray();
    }

    public class EigenvalueDecomposition(double[,] value)
    {
        readonly Evd<double> evd = Matrix.Dense(value).Evd();
        public double[,] Eigenvectors => evd.EigenVectors.ToArray();
        public double[,] DiagonalMatrix => evd.D.ToArray();
    }

    public class QrDecomposition(double[,] value)
    {
        readonly QR<double> qr = Matrix.Dense(value).QR();
        public double[,] OrthogonalFactor => qr.Q.ToArray();
        public double[,] UpperTriangularFactor => qr.R.ToArray();
    }

    public class CholeskyDecomposition
    {
        public double[,] LeftTriangularFactor { get; }

        /// <summary>
        /// Unlike Accord, which throws for a matrix that is not square, this stub reads only the
        /// row count and the lower triangle and never checks the shape.
        /// </summary>
        public CholeskyDecomposition(double[,] value)
        {
            int n = value.GetLength(0);
            var l = LeftTriangularFactor = new double[n, n];
            for (int j = 0; j < n; j++)
                for (int i = j; i < n; i++)
                {
                    double s = value[i, j];
                    for (int k = 0; k < j; k++)
                        s -= l[i, k] * l[j, k];
                    l[i, j] = i == j ? System.Math.Sqrt(System.Math.Max(s, 0)) : s / l[j, j];
                }
        }
    }

    public class LuDecomposition(double[,] value)
    {
        readonly LU<double> lu = Matrix.Dense(value).LU();
        public double[,] LowerTriangularFactor => lu.L.ToArray();
        public double[,] UpperTriangularFactor => lu.U.ToArray();
    }
}
