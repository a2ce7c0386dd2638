// Does the engine's part: builds the levels, reads a line of keys per frame from standard input,
// runs the frames and prints what is in the scene and which buttons were drawn.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

public static class Exemplo
{
	static GameObject Objeto(string nome, float x, float y, float z, params Type[] componentes)
	{
		GameObject objeto = new GameObject(nome, componentes);
		objeto.transform.position = new Vector3(x, y, z);
		Scene.objects.Add(objeto);
		return objeto;
	}

	static void Jogo()
	{
		// The bullet prefab stays out of the scene; only its copies go in.
		GameObject bala = new GameObject("bala", typeof(Collider), typeof(Rigidbody), typeof(Bala));
		bala.tag = "bala";
		((Collider)bala.GetComponent(typeof(Collider))).radius = 2;
		GameObject jogador = Objeto("Jogador", 0, 0, 0, typeof(CharacterController), typeof(MoveCC));
		((MoveCC)jogador.GetComponent(typeof(MoveCC))).projetil = bala;
		Objeto("MenuInterno", 0, 0, 0, typeof(MenuInterno));
		// Enemies 1 to 3 start within 100 units of the player, 4 and 5 farther.
		Type[] inimigos = { typeof(Inimigo_1), typeof(Inimigo_2), typeof(Inimigo_3), typeof(Inimigo_4), typeof(Inimigo_5) };
		float[,] lugares = { { 0, 60 }, { 70, 40 }, { -60, 70 }, { 0, -150 }, { 200, 100 } };
		for (int n = 0; n < 5; n++)
		{
			GameObject inimigo = Objeto("Inimigo " + (n + 1), lugares[n, 0], 0, lugares[n, 1], typeof(CharacterController), inimigos[n]);
			((CharacterController)inimigo.GetComponent(typeof(CharacterController))).radius = 2;
			((dynamic)inimigo.GetComponent(inimigos[n])).projetil = bala;
		}
		((Collider)Objeto("Desce_Escada", -10, 0, 0, typeof(Collider)).GetComponent(typeof(Collider))).isTrigger = true;
		((Collider)Objeto("Desce_Escritorios", 10, 0, 0, typeof(Collider)).GetComponent(typeof(Collider))).isTrigger = true;
	}

	static string Texto(params float[] numeros)
	{
		// Rounded to two places, without a minus sign on zero.
		return "(" + string.Join(", ", Array.ConvertAll(numeros, n => MathF.Round(n, 2) + 0f)) + ")";
	}

	static string Texto(Vector3 v)
	{
		return Texto(v.x, v.y, v.z);
	}

	static void Mostra()
	{
		Console.WriteLine("== " + Application.loadedLevelName);
		foreach (GameObject objeto in Scene.objects)
		{
			Console.WriteLine($"{objeto.name} {Texto(objeto.transform.position)} {Texto(objeto.transform.eulerAngles)}");
		}
		foreach (var (texto, r) in GUI.buttons)
		{
			Console.WriteLine($"[{texto}] {Texto(r.x, r.y, r.width, r.height)}");
		}
	}

	public static void Main()
	{
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Application.levels["Menu"] = () => Objeto("Menu", 0, 0, 0, typeof(MenuPrincipal));
		Application.levels["Creditos"] = () => Objeto("Creditos", 0, 0, 0, typeof(Creditos));
		Application.levels["Jogo"] = Jogo;
		Time.deltaTime = 0.02f;
		Scene.Load("Menu");
		string linha;
		while (!Application.hasQuit && (linha = Console.ReadLine()) != null)
		{
			// The words are the keys held; "clique X Y" clicks at X, Y; "xN" runs the line N frames.
			string[] palavras = linha.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			List<string> teclas = new List<string>();
			int quadros = 1;
			for (int i = 0; i < palavras.Length; i++)
			{
				if (palavras[i] == "clique" && i + 2 < palavras.Length)
				{
					Input.click = new Vector3(float.Parse(palavras[i + 1]), float.Parse(palavras[i + 2]), 0);
					i += 2;
				}
				else if (palavras[i].Length > 1 && palavras[i][0] == 'x' && int.TryParse(palavras[i].Substring(1), out int n))
				{
					quadros = n;
				}
				else
				{
					teclas.Add(palavras[i]);
				}
			}
			Input.SetKeys();
			Input.SetKeys(teclas.ToArray());
			for (int i = 0; i < quadros && !Application.hasQuit; i++)
			{
				Scene.Frame();
			}
			Mostra();
		}
	}
}
