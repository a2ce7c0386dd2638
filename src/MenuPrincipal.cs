/*
 * Draws the main menu's three centred buttons, which load the Jogo or Creditos scene or quit;
 * Start positions them once.
 */
using UnityEngine;
using System;



[Serializable]
public class MenuPrincipal : MonoBehaviour
{
	public virtual void Start()
	{
		altura = 30;
		largura = 70;
		posiX = Screen.width / 2 - largura / 2;
		// Centred horizontally and 120 above middle: on 800 by 600 the buttons start at (365,
		// 165), then 215 and 265, leaving 20-pixel gaps.
		posiY = Screen.height / 2 - altura / 2 - 120;
	}
	
	public virtual void Update()
	{
	}
	
	public virtual void OnGUI()
	{
		GUI.skin = perSkin;
		if (GUI.Button(new Rect(posiX, posiY, largura, altura), "Começar"))
		{
			Application.LoadLevel("Jogo");
		}
		if (GUI.Button(new Rect(posiX, posiY + 50, largura, altura), "Creditos"))
		{
			Application.LoadLevel("Creditos");
		}
		if (GUI.Button(new Rect(posiX, posiY + 100, largura, altura), "Sair"))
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
