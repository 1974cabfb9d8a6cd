/*
 * Zeroes both matched cells, then in each cell's column moves every row with a lower index one
 * step higher and sets row 0 to 0.
 */
using UnityEngine;

public class TopStrategy  :  IGameStrategy {

	#region IGameStrategy implementation

	public void DoPair (int[,] matrix, Cell cell1, Cell cell2)
	{

		matrix [cell1.row, cell1.col] = 0;
		matrix [cell2.row, cell2.col] = 0;

		int startRow = cell1.row;
		int endRow = cell2.row;
		// In the same column, the smaller row goes first, and its shift leaves the larger index
		// unchanged.
		if (cell1.col == cell2.col) {
			startRow = cell1.row > cell2.row ? cell2.row : cell1.row;
			endRow = cell1.row > cell2.row ? cell1.row : cell2.row;
		}

		int col = cell1.col;
		for (int i = startRow; i > 0; i--) {
			matrix [i, col] = matrix [i - 1, col];
		}
		matrix [0, cell1.col] = 0;

		col = cell2.col;
		for (int i = endRow; i > 0; i--) {
			matrix [i, col] = matrix [i - 1, col];
		}
		matrix [0, cell2.col] = 0;

	}
	#endregion

}
