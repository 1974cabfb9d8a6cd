/*
 * Scenes that set themselves up from options inside a coroutine.
 */
using UnityEngine;
using System.Collections;
using LOT.Core;

 public  interface  IScene
{
	IEnumerator Initialize (GeneralOptions options);
}
