/*
 * Declares a Unity component that holds only an empty Main method.
 */
using UnityEngine;
using System;

[Serializable]
public class MoveFisica : MonoBehaviour
{
	
    public virtual void Main()
	{
	}
}
