/*
 * Clears both matched cells, then in each cell's column moves the entries from the next row
 * through rows-2 one index lower and sets rows-2 to 0. The last row is never touched.
 */
using UnityEngine;

public class BottomStrategy : IGameStrategy {

	#region IGameStrategy implementation

	public void DoPair (int[,] matrix, Cell cell1, Cell cell2)
	{
		
		matrix [cell1.row, cell1.col] = 0;
		matrix [cell2.row, cell2.col] = 0;

		int startRow = cell1.row;
		int endRow = cell2.row;
		// In the same column, the larger row is shifted first, so the smaller row's index still
		// points at its own cell.
		if (cell1.col == cell2.col) {
			startRow = cell1.row > cell2.row ? cell1.row : cell2.row;
			endRow = cell1.row > cell2.row ? cell2.row : cell1.row;
		}

		int col = cell1.col;
		for (int i = startRow; i < matrix.GetLength (0) - 2; i++) {
			matrix [i, col] = matrix [i + 1, col];
		}
		matrix [matrix.GetLength (0) - 2, cell1.col] = 0;

		col = cell2.col;
		for (int i = endRow; i < matrix.GetLength (0) - 2; i++) {
			matrix [i, col] = matrix [i + 1, col];
		}
		matrix [matrix.GetLength (0) - 2, cell2.col] = 0;

	}
		

	#endregion

}
