/*
 * Zeroes both matched cells, then splits each row at mid = (cols-2)/2 and closes the gaps toward
 * it. For a cell at column mid or less, every column from it down to 1 takes the previous column's
 * value. For a cell beyond mid, the columns from it through cols-3 take the next column's value
 * and cols-2 becomes 0.
 */
using UnityEngine;

public class XCenterStrategy : IGameStrategy {

	#region IGameStrategy implementation

	public void DoPair (int[,] matrix, Cell cell1, Cell cell2)
	{
		matrix [cell1.row, cell1.col] = 0;
		matrix [cell2.row, cell2.col] = 0;

		int cols = matrix.GetLength (1);

		int startCol = cell1.col;
		int endCol = cell2.col;
		// When both cells are in the same row and the same half, the cell whose shift keeps the
		// other's index valid is shifted first.
		if(cell1.row == cell2.row  && cell1.col <= (cols-2)/2 && cell2.col <= (cols-2)/2)
		{
			startCol = cell1.col > cell2.col ? cell2.col : cell1.col;
			endCol = cell1.col > cell2.col ? cell1.col : cell2.col;
		}

		if(cell1.row == cell2.row  && cell1.col > (cols-2)/2 && cell2.col > (cols-2)/2)
		{
			startCol = cell1.col > cell2.col ? cell1.col : cell2.col;
			endCol = cell1.col > cell2.col ? cell2.col : cell1.col;
		}


		int row = cell1.row;
		if (cell1.col <= (cols - 2) / 2) {
			for (int i = startCol; i > 0; i--) {
				matrix [row, i] = matrix [row, i - 1];
			}
		}else
		{
			for (int i = startCol; i < cols - 2; i++) {
				matrix [row, i] = matrix [row, i + 1];
			}
			matrix [row, cols - 2] = 0;
		}

		row = cell2.row;
		if (cell2.col <= (cols - 2) / 2) {
			for (int i = endCol; i > 0; i--) {
				matrix [row, i] = matrix [row, i - 1];
			}
		}else
		{
			for (int i = endCol; i <  cols - 2; i++) {
				matrix [row, i] = matrix [row, i + 1];
			}

			matrix [row, cols - 2] = 0;
		}

	}
	#endregion

}
