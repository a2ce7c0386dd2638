/*
 * Defines an attachable Unity component whose only method, Main, is empty and does nothing.
 */
using UnityEngine;
using System;

[Serializable]
public class Codigo1 : MonoBehaviour
{
	public virtual void Main()
	{
	}
}
