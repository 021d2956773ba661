// Replaces the Accord.Math package, which the NuGet registry here does not serve; computes with MathNet.Numerics.
using System;
using System.Linq;
using MathNet.Numerics.LinearAlgebra;

namespace Accord.Math
{
    public static class Matrix
    {
        internal static Matrix<double> Dense(double[,] value) => Matrix<double>.Build.DenseOfArray(value);
        static Vector<double> Dense(double[] value) => Vector<double>.Build.Dense(value);

        public static double[,] Identity(int size) => Diagonal(size, 1);
        public static double[,] Diagonal(int size, double value) => Matrix<double>.Build.DenseDiagonal(size, value).ToArray();
        public static double[,] Multiply(double[,] a, double x) => (Dense(a) * x).ToArray();
        public static double[] Multiply(double[,] a, double[] x) => (Dense(a) * Dense(x)).ToArray();
        public static double[,] Multiply(double[,] a, double[,] b) => (Dense(a) * Dense(b)).ToArray();
        public static double[,] Add(double[,] a, double[,] b) => (Dense(a) + Dense(b)).ToArray();
        public static double[,] Subtract(double[,] a, double[,] b) => (Dense(a) - Dense(b)).ToArray();
        public static double[,] Transpose(double[,] matrix) => Dense(matrix).Transpose().ToArray();
        public static double[,] ElementwiseMultiply(double[,] a, double[,] b) => Dense(a).PointwiseMultiply(Dense(b)).ToArray();
        public static double[,] ElementwiseDivide(double[,] a, double[,] b) => Dense(a).PointwiseDivide(Dense(b)).ToArray();
        public static double Determinant(double[,] matrix) => Dense(matrix).Determinant();
        public static double Trace(double[,] matrix) => Dense(matrix).Trace();
        /// <summary>
        /// Any dimension other than 0 gives row sums in this stub, whereas Accord throws for a
        /// dimension other than 0 or 1.
        /// </summary>
        public static double[] Sum(double[,] matrix, int dimension = 0) => (dimension == 0 ? Dense(matrix).ColumnSums() : Dense(matrix).RowSums()).ToArray();
        public static double Sum(double[] vector) => vector.Sum();
        public static double[,] Inverse(double[,] matrix) => Dense(matrix).Inverse().ToArray();
        public static double[,] PseudoInverse(double[,] matrix) => Dense(matrix).PseudoInverse().ToArray();
        public static double[,] Solve(double[,] matrix, double[,] rightSide) => Dense(matrix).Solve(Dense(rightSide)).ToArray();
        public static int[] Find(double[] data, Func<double, bool> func) => Enumerable.Range(0, data.Length).Where(i => func(data[i])).ToArray();
        public static double[] Submatrix(double[] source, int[] indexes) => indexes.Select(i => source[i]).ToArray();
        public static double[] ToArray(double[,] matrix) => Dense(matrix).ToRowMajorArray();
        public static double[] GetColumn(double[,] matrix, int index) => Dense(matrix).Column(index).ToArray();
        public static double[] GetRow(double[,] matrix, int index) => Dense(matrix).Row(index).ToArray();
        public static double[,] Abs(double[,] matrix) => Dense(matrix).PointwiseAbs().ToArray();
        public static double[] Apply(double[] vector, Func<double, double> func) => vector.Select(func).ToArray();
        public static double InnerProduct(double[] a, double[] b) => Dense(a).DotProduct(Dense(b));
        public static double[,] OuterProduct(double[] a, double[] b) => Dense(a).OuterProduct(Dense(b)).ToArray();
        public static double[][] CartesianProduct(double[] a, double[] b) => a.SelectMany(x => b.Select(y => new[] { x, y })).ToArray();
        public static double[,] Reshape(double[] array, int rows, int cols) => Matrix<double>.Build.DenseOfRowMajor(rows, cols, array).ToArray();
    }
}
