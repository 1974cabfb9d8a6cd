/*
 * Contract for clearing a matched cell pair and collapsing the board.
 */
using UnityEngine;

public  interface IGameStrategy {

	void DoPair(int[,] matrix,Cell  cell1 ,Cell cell2);

}
