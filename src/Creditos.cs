/*
 * Shows one skinned "Voltar" button on the credits screen that loads the Menu scene, placed once
 * in Start from the screen size.
 */
using UnityEngine;
using System;

[Serializable]
public class Creditos : MonoBehaviour
{
	public virtual void Start()
	{
		altura = 30;
		largura = 70;
		posiX = Screen.width / 2 - largura / 2;
		posiY = Screen.height / 2 - altura / 2 - 120;
	}
	
	public virtual void Update()
	{
	}
	
	public virtual void OnGUI()
	{
		GUI.skin = perSkin;
		// posiY sits 120 pixels above centre, so this offset moves the button well below it: on a
		// 600-high screen, 300 - 15 - 120 + 250 = 415.
		if (GUI.Button(new Rect(posiX, posiY + 250, largura, altura), "Voltar"))
		{
			Application.LoadLevel("Menu");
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
