/*
 * Draws two stacked in-game buttons near the lower left: Voltar loads the Menu scene and Sair
 * quits the application.
 */
using UnityEngine;
using System;


[Serializable]
public class MenuInterno : MonoBehaviour
{
	public virtual void Start()
	{
		altura = 30;
		largura = 70;
		posiX = Screen.width / 25;
		// On an 800 by 600 screen the first button sits at (32, 515) and the second directly below
		// at y 545, with no gap.
		posiY = Screen.height / 2 + Screen.height / 3 + altura / 2;
	}
	
	public virtual void Update()
	{
	}
	
	public virtual void OnGUI()
	{
		GUI.skin = perSkin;
		if (GUI.Button(new Rect(posiX, posiY, largura, altura), "Voltar"))
		{
			Application.LoadLevel("Menu");
		}
		if (GUI.Button(new Rect(posiX, posiY + altura, largura, altura), "Sair"))
		{
			Application.Quit();
		}
	}
	
	public virtual void Main()
	{
	}
	
	public float posiX = 0f;
	
	public float posiY = 0f;
	
	public float altura = 0f;
	
	public float largura = 0f;
	
	public GUISkin perSkin;
}
