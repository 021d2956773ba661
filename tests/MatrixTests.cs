/*
 * xUnit tests that check the Accord.Math-named Matrix helpers and decompositions against results
 * worked out by hand on small matrices, plus one test that loads the MatrixOperations assembly and
 * runs its entry point. Exact values are compared with Assert.Equal, while results from
 * floating-point algorithms go through Same, which allows 1e-9 per element. The shared matrix A is
 * only read, so the tests do not depend on their order.
 */
using System.Reflection;
using Accord.Math;
using Accord.Math.Decompositions;
using Xunit;

public class MatrixTests
{
    static readonly double[,] A = { { 4, 2 }, { 2, 3 } };

    /// <summary>
    /// Subtracts the two matrices and flattens the difference, so both must have the same shape;
    /// every element of the difference must then lie within 1e-9 of zero.
    /// </summary>
    static void Same(double[,] expected, double[,] actual) =>
        Assert.All(Matrix.ToArray(Matrix.Subtract(expected, actual)), d => Assert.Equal(0, d, 1e-9));

    /// <summary>
    /// Passes when the entry point returns without throwing, called with an empty argument array.
    /// </summary>
    [Fact]
    public void ProgramRunsToItsEnd() =>
        Assembly.Load("MatrixOperations").EntryPoint.Invoke(null, [new string[0]]);

    [Fact]
    public void ConstructionAndArithmetic()
    {
        Assert.Equal(new double[] { 3, 0, 0, 3 }, Matrix.ToArray(Matrix.Diagonal(2, 3)));
        Same(Matrix.Diagonal(2, 3), Matrix.Multiply(Matrix.Identity(2), 3));
        Assert.Equal(new double[] { 4, 2, 2, 3 }, Matrix.ToArray(Matrix.Subtract(Matrix.Add(A, A), A)));
        // Each row of A is dotted with (1, 2): 4·1+2·2 = 8 and 2·1+3·2 = 8.
        Assert.Equal(new double[] { 8, 8 }, Matrix.Multiply(A, new double[] { 1, 2 }));
        // First row of A·A: 4·4+2·2 = 20 and 4·2+2·3 = 14; second row: 2·4+3·2 = 14 and 2·2+3·3 =
        // 13.
        Same(new double[,] { { 20, 14 }, { 14, 13 } }, Matrix.Multiply(A, A));
        Assert.Equal(new double[] { 1, 3, 2, 4 }, Matrix.ToArray(Matrix.Transpose(new double[,] { { 1, 2 }, { 3, 4 } })));
        Same(new double[,] { { 16, 4 }, { 4, 9 } }, Matrix.ElementwiseMultiply(A, A));
        Assert.All(Matrix.ToArray(Matrix.ElementwiseDivide(A, A)), d => Assert.Equal(1, d));
    }

    [Fact]
    public void Reductions()
    {
        double[,] m = { { 1, 2, 3 }, { 6, 2, 0 }, { 0, 0, 1 } };
        // Expanding along the first row gives 1·(2·1−0) − 2·(6·1−0) + 3·0 = −10.
        Assert.Equal(-10, Matrix.Determinant(m), 1e-9);
        Assert.Equal(4, Matrix.Trace(m));
        // With the default dimension 0, columns are summed (1+6+0, 2+2+0, 3+0+1), which is the
        // vector (7, 4, 4); its total is 15, and the row sums with dimension 1 are (6, 8, 1).
        Assert.Equal(new double[] { 7, 4, 4 }, Matrix.Sum(m));
        Assert.Equal(15, Matrix.Sum(Matrix.Sum(m)));
        Assert.Equal(new double[] { 6, 8, 1 }, Matrix.Sum(m, dimension: 1));
    }

    [Fact]
    public void InverseAndSolve()
    {
        Same(Matrix.Identity(2), Matrix.Multiply(A, Matrix.Inverse(A)));
        Same(Matrix.Inverse(A), Matrix.PseudoInverse(A));
        Same(Matrix.Inverse(A), Matrix.Solve(A, Matrix.Identity(2)));
    }

    [Fact]
    public void SelectionAndReshaping()
    {
        double[] data = { 5, 2, -2, 7 };
        int[] idx = Matrix.Find(data, e => e > 2);
        Assert.Equal(new[] { 0, 3 }, idx);
        Assert.Equal(new double[] { 5, 7 }, Matrix.Submatrix(data, idx));
        // Reshape fills row by row, giving {{5, 2}, {−2, 7}}, so column 0 is (5, −2) and row 1 is
        // (−2, 7).
        double[,] m = Matrix.Reshape(data, 2, 2);
        Assert.Equal(new double[] { 5, -2 }, Matrix.GetColumn(m, 0));
        Assert.Equal(new double[] { -2, 7 }, Matrix.GetRow(m, 1));
        Assert.Equal(new double[] { 5, 2, 2, 7 }, Matrix.ToArray(Matrix.Abs(m)));
        Assert.Equal(new double[] { 6, 3, -1, 8 }, Matrix.Apply(data, e => e + 1));
    }

    [Fact]
    public void VectorProducts()
    {
        double[] x = { 1, 2, 3 }, y = { 4, 5 };
        Assert.Equal(14, Matrix.InnerProduct(x, x));
        // Row i of the 3×2 outer product is x[i]·(4, 5).
        Assert.Equal(new double[] { 4, 5, 8, 10, 12, 15 }, Matrix.ToArray(Matrix.OuterProduct(x, y)));
        // Pairs are listed with y varying fastest, so index 3 is (x[1], y[1]) = (2, 5).
        Assert.Equal(new double[] { 2, 5 }, Matrix.CartesianProduct(x, y)[3]);
    }

    [Fact]
    public void DecompositionsGiveTheMatrixBack()
    {
        // spd is symmetric positive definite so that it has a Cholesky factor; b is not symmetric
        // but has the real eigenvalues 5 and 2 (trace 7, determinant 10).
        double[,] b = { { 4, 1 }, { 2, 3 } }, spd = { { 4, 2, 6 }, { 2, 5, 5 }, { 6, 5, 14 } };
        var svd = new SingularValueDecomposition(spd);
        var s = svd.Diagonal;
        Same(spd, Matrix.Multiply(Matrix.Multiply(svd.LeftSingularVectors, new[,] { { s[0], 0, 0 }, { 0, s[1], 0 }, { 0, 0, s[2] } }), Matrix.Transpose(svd.RightSingularVectors)));
        var evd = new EigenvalueDecomposition(b);
        // Checks b·V = V·D column by column, which needs no inverse of V.
        Same(Matrix.Multiply(b, evd.Eigenvectors), Matrix.Multiply(evd.Eigenvectors, evd.DiagonalMatrix));
        var qr = new QrDecomposition(b);
        Same(b, Matrix.Multiply(qr.OrthogonalFactor, qr.UpperTriangularFactor));
        var l = new CholeskyDecomposition(spd).LeftTriangularFactor;
        Same(spd, Matrix.Multiply(l, Matrix.Transpose(l)));
        var lu = new LuDecomposition(b);
        Same(b, Matrix.Multiply(lu.LowerTriangularFactor, lu.UpperTriangularFactor));
    }
}
