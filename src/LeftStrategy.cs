/*
 * In each removed cell's row, moves the columns after it through cols-2 one index lower, which
 * overwrites the removed value, then sets column cols-2 to 0.
 */
using UnityEngine;

public class LeftStrategy  : IGameStrategy  {

	#region IGameStrategy implementation

	public void DoPair (int[,] matrix, Cell cell1, Cell cell2)
	{
		int startCol = cell1.col;
		int endCol = cell2.col;
		// In the same row, the larger column goes first, so the smaller index still holds its own
		// cell.
		if(cell1.row == cell2.row )
		{
			startCol = cell1.col > cell2.col ? cell1.col : cell2.col;
			endCol = cell1.col > cell2.col ? cell2.col : cell1.col;
		}
		int row = cell1.row;
		for (int i = startCol; i < matrix.GetLength (1) - 2; i++) {
			matrix [row, i] = matrix [row, i + 1];
		}
		matrix [row, matrix.GetLength (1) - 2] = 0;

		row = cell2.row;
		for (int i = endCol; i < matrix.GetLength (1) - 2; i++) {
			matrix [row, i] = matrix [row, i + 1];
		}
		matrix [row, matrix.GetLength (1) - 2] = 0;
	}


	#endregion

}
