using System.Linq;
using Xunit;

public class StrategyTests
{
	// A full 10 x 10 board: tile r*10+c at each cell inside the empty border, so every tile is told apart.
	static int[,] FullBoard ()
	{
		int[,] matrix = new int[10, 10];
		for (int row = 1; row < 9; row++)
			for (int col = 1; col < 9; col++)
				matrix [row, col] = row * 10 + col;
		return matrix;
	}

	static int[,] DoPair (GameStrategy strategy, int row1, int col1, int row2, int col2)
	{
		int[,] matrix = FullBoard ();
		StrategyFactory.CreateInstance (strategy).DoPair (matrix, new Cell { row = row1, col = col1 }, new Cell { row = row2, col = col2 });
		int[] expected = FullBoard ().Cast<int> ().Where (t => t != 0 && t != row1 * 10 + col1 && t != row2 * 10 + col2).ToArray ();
		Assert.Equal (expected, matrix.Cast<int> ().Where (t => t != 0).OrderBy (t => t).ToArray ());
		return matrix;
	}

	static string Line (int[,] matrix, bool column, int index)
	{
		return string.Join (" ", Enumerable.Range (0, 10).Select (i => column ? matrix [i, index] : matrix [index, i]));
	}

	// The pair (3,2) and (6,7): the row or column through each cell, after the move.
	[Theory]
	[InlineData (GameStrategy.Normal, false, "0 31 0 33 34 35 36 37 38 0", "0 61 62 63 64 65 66 0 68 0")]
	[InlineData (GameStrategy.Bottom, true, "0 12 22 42 52 62 72 82 0 0", "0 17 27 37 47 57 77 87 0 0")]
	[InlineData (GameStrategy.Top, true, "0 0 12 22 42 52 62 72 82 0", "0 0 17 27 37 47 57 77 87 0")]
	[InlineData (GameStrategy.Left, false, "0 31 33 34 35 36 37 38 0 0", "0 61 62 63 64 65 66 68 0 0")]
	[InlineData (GameStrategy.Right, false, "0 0 31 33 34 35 36 37 38 0", "0 0 61 62 63 64 65 66 68 0")]
	[InlineData (GameStrategy.LeftAndRight, false, "0 31 33 34 0 35 36 37 38 0", "0 61 62 63 64 0 65 66 68 0")]
	[InlineData (GameStrategy.TopAndBottom, true, "0 12 22 42 0 52 62 72 82 0", "0 17 27 37 47 0 57 77 87 0")]
	[InlineData (GameStrategy.XCenter, false, "0 0 31 33 34 35 36 37 38 0", "0 61 62 63 64 65 66 68 0 0")]
	[InlineData (GameStrategy.YCenter, true, "0 0 12 22 42 52 62 72 82 0", "0 17 27 37 47 57 77 87 0 0")]
	public void EachStrategyClearsThePairAndMovesItsLines (GameStrategy strategy, bool columns, string line1, string line2)
	{
		int[,] matrix = DoPair (strategy, 3, 2, 6, 7);
		Assert.Equal (line1, Line (matrix, columns, columns ? 2 : 3));
		Assert.Equal (line2, Line (matrix, columns, columns ? 7 : 6));
	}

	// Pairs sharing a row or a column, on one half, across the midline (4) or on it, in either
	// order: the two matched tiles go whichever cell is passed first.
	[Fact]
	public void PairsSharingALineGiveTheSameBoardInEitherOrder ()
	{
		int[][] pairs = { new[] { 3, 2, 3, 4 }, new[] { 3, 1, 3, 3 }, new[] { 3, 5, 3, 8 }, new[] { 3, 3, 3, 6 },
			new[] { 2, 5, 4, 5 }, new[] { 1, 5, 3, 5 }, new[] { 5, 5, 8, 5 }, new[] { 3, 5, 6, 5 } };
		foreach (GameStrategy strategy in System.Enum.GetValues<GameStrategy> ())
			foreach (int[] p in pairs)
				Assert.Equal (DoPair (strategy, p [0], p [1], p [2], p [3]), DoPair (strategy, p [2], p [3], p [0], p [1]));
	}

	[Fact]
	public void ZeroGivesNoStrategy ()
	{
		Assert.Null (StrategyFactory.CreateInstance ((GameStrategy)0));
	}
}
