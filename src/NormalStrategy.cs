using UnityEngine;

public class NormalStrategy : IGameStrategy {

	#region IGameStrategy implementation

	/// <summary>
	/// Empties both cells and moves no other tile.
	/// </summary>
	public void DoPair (int[,] matrix, Cell cell1, Cell cell2)
	{
		matrix [cell1.row, cell1.col] = 0;
		matrix [cell2.row, cell2.col] = 0;
	}

	#endregion

}
