/*
 * Closes row gaps toward both outer edges around mid = (cols-2)/2. For a cell at or left of mid,
 * the columns after it up to mid move one index lower and mid becomes 0. For a cell right of mid,
 * columns mid+1 up to its left neighbour move one index higher and mid+1 becomes 0. With cols 10,
 * mid is 4, and removing column 2 moves columns 3 and 4 to 2 and 3.
 */
using UnityEngine;

public class LeftAndRightStrategy: IGameStrategy {

	#region IGameStrategy implementation

	public void DoPair (int[,] matrix, Cell cell1, Cell cell2)
	{

		int startCol = cell1.col;
		int endCol = cell2.col;

		int cols = matrix.GetLength (1);

		// When both cells are in the same row and the same half, the cell whose shift cannot move
		// the other cell is shifted first.
		if(cell1.row == cell2.row  && cell1.col <= (cols-2)/2 && cell2.col <= (cols-2)/2)
		{
			startCol = cell1.col > cell2.col ? cell1.col : cell2.col;
			endCol = cell1.col > cell2.col ? cell2.col : cell1.col;
		}

		if(cell1.row == cell2.row  && cell1.col > (cols-2)/2 && cell2.col > (cols-2)/2)
		{
			startCol = cell1.col > cell2.col ? cell2.col : cell1.col;
			endCol = cell1.col > cell2.col ? cell1.col : cell2.col;
		}


		int row = cell1.row;
		if (cell1.col <= (cols - 2) / 2) {
			for (int i = startCol; i < (cols - 2)/2; i++) {
				matrix [row, i] = matrix [row, i + 1];
			}
			matrix [row, (cols - 2)/2] = 0;
		}else
		{
			for (int i = startCol; i > (cols - 2)/2; i--) {
				matrix [row, i] = matrix [row, i - 1];
			}
			matrix [row, (cols - 2)/2+1] = 0;
		}

		row = cell2.row;
		if (cell2.col <= (cols - 2) / 2) {
			for (int i = endCol; i < (cols - 2)/2; i++) {
				matrix [row, i] = matrix [row, i + 1];
			}
			matrix [row, (cols - 2)/2] = 0;
		}else
		{
			for (int i = endCol; i > (cols - 2)/2+1; i--) {
				matrix [row, i] = matrix [row, i - 1];
			}

			matrix [row, (cols - 2)/2+1] = 0;
		}



	}

	#endregion

}
