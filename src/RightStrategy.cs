/*
 * In each removed cell's row, moves the columns before it one index higher, which overwrites the
 * removed value, then sets column 0 to 0.
 */
using UnityEngine;

public class RightStrategy:IGameStrategy  {

	#region IGameStrategy implementation

	public void DoPair (int[,] matrix, Cell cell1, Cell cell2)
	{
		int startCol = cell1.col;
		int endCol = cell2.col;
		// In the same row, the smaller column goes first, and its shift leaves the larger index
		// unchanged.
		if(cell1.row == cell2.row )
		{
			startCol = cell1.col > cell2.col ? cell2.col : cell1.col;
			endCol = cell1.col > cell2.col ? cell1.col : cell2.col;
		}
		int row = cell1.row;
		for (int i = startCol; i > 0; i--) {
			matrix [row, i] = matrix [row, i - 1];
		}
		matrix [row, 0] = 0;

		row = cell2.row;
		for (int i = endCol; i > 0; i--) {
			matrix [row, i] = matrix [row, i - 1];
		}
		matrix [row, 0] = 0;
	}


	#endregion


}
