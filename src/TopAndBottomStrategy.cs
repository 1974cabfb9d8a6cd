/*
 * Zeroes both matched cells, then splits each column at mid = (rows-2)/2. For a cell at row mid or
 * less, the rows after it up to mid move one index lower and mid becomes 0. For a cell beyond mid,
 * rows mid+1 up to the one before it move one index higher and mid+1 becomes 0. With rows 10, mid
 * is 4, and removing row 6 moves row 5 to row 6.
 */
using UnityEngine;

public class TopAndBottomStrategy : IGameStrategy {

	#region IGameStrategy implementation

	public void DoPair (int[,] matrix, Cell cell1, Cell cell2)
	{

		matrix [cell1.row, cell1.col] = 0;
		matrix [cell2.row, cell2.col] = 0;

		int rows = matrix.GetLength (0);

		int startRow = cell1.row;
		int endRow = cell2.row;
		// When both cells are in the same column and the same half, the cell whose shift keeps the
		// other's index valid is shifted first.
		if(cell1.col == cell2.col  && cell1.row < (rows-2)/2 && cell2.row < (rows-2)/2)
		{
			startRow = cell1.row > cell2.row ? cell1.row : cell2.row;
			endRow = cell1.row > cell2.row ? cell2.row : cell1.row;
		}

		if(cell1.col == cell2.col  && cell1.row > (rows-2)/2 && cell2.row > (rows-2)/2)
		{
			startRow = cell1.row > cell2.row ? cell2.row : cell1.row;
			endRow = cell1.row > cell2.row ? cell1.row : cell2.row;
		}

		int col = cell1.col;
		if (cell1.row <= (rows - 2) / 2) {
			for (int i = startRow; i < (rows - 2)/2; i++) {
				matrix [i, col] = matrix [i + 1, col];
			}
			matrix [(rows - 2)/2, cell1.col] = 0;
		}else
		{
			for (int i = startRow; i > (rows - 2)/2; i--) {
				matrix [i, col] = matrix [i - 1, col];
			}
			matrix [(rows - 2)/2+1, cell1.col] = 0;
		}
			
		col = cell2.col;
		if (cell2.row <= (rows - 2) / 2) {
			for (int i = endRow; i < (rows - 2)/2; i++) {
				matrix [i, col] = matrix [i + 1, col];
			}
			matrix [(rows - 2)/2, cell2.col] = 0;
		}else
		{
			for (int i = endRow; i > (rows - 2)/2; i--) {
				matrix [i, col] = matrix [i - 1, col];
			}
			matrix [(rows - 2)/2+1, cell2.col] = 0;
		}

	}
	#endregion

}
