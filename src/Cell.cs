/*
 * A board position whose row and col index the board matrix.
 */
using UnityEngine;

public class Cell {

	public int row;

	public int col;

}
