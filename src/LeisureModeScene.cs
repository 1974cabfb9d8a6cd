/*
 * Game scene for leisure mode, with GameScene's behavior unchanged.
 */
using UnityEngine;

public  class LeisureModeScene :   GameScene
{

}
