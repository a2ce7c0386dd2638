using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// The stand-in's state is static: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class JogoTests
{
	/// <summary>
	/// xUnit builds a new instance for each test, so this reset runs before every one. The empty
	/// level builders let a LoadLevel request from a script finish without a missing key. The scene
	/// is emptied, and only loadedLevelName records the request.
	/// </summary>
	public JogoTests()
	{
		Scene.objects.Clear();
		// With no keys, both the held set and the pressed set end up empty.
		Input.SetKeys();
		Input.click = null;
		Application.hasQuit = false;
		Application.loadedLevelName = null;
		foreach (string nivel in new[] { "Menu", "Creditos", "Jogo" })
		{
			Application.levels[nivel] = () => { };
		}
	}

	/// <summary>
	/// Unlike the example's helper, y is always 0, and the two numbers are x and z.
	/// </summary>
	static GameObject Objeto(string nome, float x, float z, params Type[] componentes)
	{
		GameObject objeto = new GameObject(nome, componentes);
		objeto.transform.position = new Vector3(x, 0, z);
		Scene.objects.Add(objeto);
		return objeto;
	}

	static T Script<T>(GameObject objeto)
	{
		// Casting through object lets the unconstrained T take the found component. The result is
		// null when no component matches.
		return (T)(object)objeto.GetComponent(typeof(T));
	}

	static void Quadros(int n)
	{
		for (int i = 0; i < n; i++)
		{
			Scene.Frame();
		}
	}

	// Presses a key for one frame, n times.
	static void Aperta(string tecla, int vezes = 1)
	{
		for (int i = 0; i < vezes; i++)
		{
			// Releasing first makes the key new again on every loop, because SetKeys marks as
			// pressed only keys not already held. Without it, GetKeyDown would be true in the
			// first frame only.
			Input.SetKeys();
			Input.SetKeys(tecla);
			Scene.Frame();
		}
		Input.SetKeys();
	}

	static void Clique(float x, float y)
	{
		// The click holds for this one frame, since Input.EndFrame clears it.
		Input.click = new Vector3(x, y, 0);
		Scene.Frame();
	}

	static GameObject Projetil()
	{
		// It is kept out of the scene, so Balas counts only the copies that a script instantiates.
		return new GameObject("bala", typeof(Collider), typeof(Rigidbody), typeof(Bala)) { tag = "bala" };
	}

	static List<GameObject> Balas()
	{
		return Scene.objects.Where(o => o.name == "bala").ToList();
	}

	static MoveCC Jogador()
	{
		MoveCC move = Script<MoveCC>(Objeto("Jogador", 0, 0, typeof(CharacterController), typeof(MoveCC)));
		move.projetil = Projetil();
		return move;
	}

	static dynamic Inimigo(Type tipo, float x, float z)
	{
		// dynamic reaches projetil and maxVida, since the five enemy types share no shown base.
		dynamic inimigo = Objeto(tipo.Name, x, z, typeof(CharacterController), tipo).GetComponent(tipo);
		inimigo.projetil = Projetil();
		return inimigo;
	}

	static Rect Botao(string texto)
	{
		// Single fails the test if no button, or more than one, has that text.
		return GUI.buttons.Single(b => b.text == texto).rect;
	}

	static void Perto(float x, float y, float z, Vector3 v)
	{
		Assert.Equal(x, v.x, 2);
		Assert.Equal(y, v.y, 2);
		Assert.Equal(z, v.z, 2);
	}

	public static readonly Type[] TiposInimigo = { typeof(Inimigo_1), typeof(Inimigo_2), typeof(Inimigo_3), typeof(Inimigo_4), typeof(Inimigo_5) };

	public static IEnumerable<object[]> Inimigos()
	{
		return TiposInimigo.Select(t => new object[] { t });
	}

	// Each button, 70 by 30 at (x, y), clicked in its middle; a click beside them does nothing.
	[Theory]
	[InlineData(typeof(MenuPrincipal), "Começar", 365, 165, "Jogo", false)]
	[InlineData(typeof(MenuPrincipal), "Creditos", 365, 215, "Creditos", false)]
	[InlineData(typeof(MenuPrincipal), "Sair", 365, 265, null, true)]
	[InlineData(typeof(MenuPrincipal), null, 290, 165, null, false)]
	[InlineData(typeof(Creditos), "Voltar", 365, 415, "Menu", false)]
	[InlineData(typeof(MenuInterno), "Voltar", 32, 515, "Menu", false)]
	[InlineData(typeof(MenuInterno), "Sair", 32, 545, null, true)]
	public void Menus_CadaBotaoLevaAoSeuNivel(Type menu, string texto, float x, float y, string nivel, bool sai)
	{
		Objeto("Menu", 0, 0, menu);
		Scene.Frame();
		if (texto != null)
		{
			Assert.Equal(new Rect(x, y, 70, 30), Botao(texto));
		}
		// The button at (365, 165) is clicked at (400, 180). The null case clicks at (325, 180),
		// left of every button. A requested level loads at the end of the frame.
		Clique(x + 35, y + 15);
		Assert.Equal(nivel, Application.loadedLevelName);
		Assert.Equal(sai, Application.hasQuit);
	}

	[Fact]
	public void Jogador_AndaEGira()
	{
		Transform corpo = Jogador().transform;
		Input.SetKeys("w");
		Quadros(50);
		Perto(0, 0, 50, corpo.position);
		Input.SetKeys("e");
		Quadros(50);
		Assert.Equal(90, corpo.eulerAngles.y, 2);
		// Facing +x, w walks along x and d to the right, towards -z.
		Input.SetKeys("w", "d");
		Quadros(10);
		Perto(10, 0, 40, corpo.position);
		Input.SetKeys("q", "a");
		Quadros(50);
		Assert.Equal(0, corpo.eulerAngles.y, 2);
	}

	[Fact]
	public void Jogador_VidaCaiComHEComBala()
	{
		MoveCC jogador = Jogador();
		// One frame of w moves the player to z 1. That is 0.5 from this object, under their radii
		// of 0.5 + 0.5, and closer than before, so Move reports a contact.
		Objeto("bala", 0, 1.5f, typeof(Collider)).tag = "bala";
		Scene.Frame();
		Assert.Equal(new Rect(8, 300, 20, 300), Botao(" "));
		Input.SetKeys("w");
		Scene.Frame();
		Assert.Equal(290, jogador.maxVida);
		Aperta("h", 30);
		Assert.Equal(0, jogador.maxVida);
		Assert.Equal(new Rect(8, 600, 20, 0), Botao(" "));
	}

	[Fact]
	public void Jogador_AtiraAteAcabarAMunicao()
	{
		MoveCC jogador = Jogador();
		jogador.transform.position = new Vector3(5, 0, 5);
		jogador.transform.eulerAngles = new Vector3(0, 30, 0);
		Aperta("c");
		GameObject bala = Balas().Single();
		Assert.NotSame(jogador.projetil, bala);
		Assert.Equal("bala", bala.tag);
		Perto(5, 0, 5, bala.transform.position);
		Perto(0, 30, 0, bala.transform.eulerAngles);
		// Only 10 copies exist after 12 presses, so the ammunition ran out before the last
		// presses.
		Aperta("c", 11);
		Assert.Equal(10, Balas().Count);
		Assert.Equal(0, jogador.municao);
	}

	[Theory]
	[InlineData("Desce_Escada", -262, -8, -70, 90)]
	[InlineData("Desce_Escritorios", -262, 17, -70, 90)]
	[InlineData("Porta", 0, 0, 1, 0)]
	public void Jogador_GatilhoDaEscada(string nome, float x, float y, float z, float angulo)
	{
		Transform corpo = Jogador().transform;
		((Collider)Objeto(nome, 0, 1.5f, typeof(Collider)).GetComponent(typeof(Collider))).isTrigger = true;
		Input.SetKeys("w");
		Scene.Frame();
		Perto(x, y, z, corpo.position);
		Assert.Equal(angulo, corpo.eulerAngles.y, 2);
	}

	[Fact]
	public void Bala_VoaESomeAoBater()
	{
		GameObject bala = Projetil();
		// About y at 90 degrees, TransformDirection turns (0, 0, 1) into (1, 0, 0), so the bullet
		// flies along +x. At 10 units a frame it reaches x 20, 0.5 from the wall, which is under
		// their radii of 0.5 + 0.5.
		bala.transform.eulerAngles = new Vector3(0, 90, 0);
		Scene.objects.Add(bala);
		Objeto("parede", 20.5f, 0, typeof(Collider));
		Scene.Frame();
		Perto(10, 0, 0, bala.transform.position);
		Assert.Contains(bala, Scene.objects);
		Scene.Frame();
		Assert.DoesNotContain(bala, Scene.objects);
	}

	[Theory]
	[MemberData(nameof(Inimigos))]
	public void Inimigo_BarraDeVidaESuaTecla(Type tipo)
	{
		// A bare object named Jogador, 500 units from the enemies.
		Objeto("Jogador", 0, 500);
		dynamic[] inimigos = TiposInimigo.Select(t => Inimigo(t, 0, 0)).ToArray();
		// The expected top of each enemy's bar, checked to one decimal.
		float[] linhas = { 6, 27, 48, 70.59f, 92.31f };
		int n = Array.IndexOf(TiposInimigo, tipo);
		Scene.Frame();
		Rect barra = Botao("Inimigo " + (n + 1));
		Assert.Equal((500, 300, 20), (barra.x, barra.width, barra.height));
		Assert.Equal(linhas[n], barra.y, 1);
		Aperta((n + 1).ToString(), 31);
		for (int i = 0; i < 5; i++)
		{
			Assert.Equal(i == n ? 0 : 300, (int)inimigos[i].maxVida);
		}
		barra = Botao("Inimigo " + (n + 1));
		// An emptied bar sits at x 800, the screen width, with width 0.
		Assert.Equal((800, 0), (barra.x, barra.width));
	}

	[Theory]
	[MemberData(nameof(Inimigos))]
	public void Inimigo_PersegueParaEAtira(Type tipo)
	{
		Objeto("Jogador", 0, 0);
		Transform perto = ((Component)Inimigo(tipo, 0, 90)).transform;
		Transform longe = ((Component)Inimigo(tipo, 0, 150)).transform;
		Scene.Frame();
		// The near enemy steps 0.6 towards the player and faces 180 degrees, towards -z.
		Perto(0, 0, 89.4f, perto.position);
		Assert.Equal(180, perto.eulerAngles.y, 2);
		// Under 50 units from the 68th frame on, it stops and fires on the 78th and 88th.
		Quadros(76);
		// 68 steps of 0.6 from z 90 leave it at 49.2 after frame 77.
		Perto(0, 0, 49.2f, perto.position);
		Assert.Empty(Balas());
		Scene.Frame();
		Perto(0, 0, 49.2f, Balas().Single().transform.position);
		Quadros(9);
		Assert.Single(Balas());
		Scene.Frame();
		Assert.Equal(2, Balas().Count);
		Perto(0, 0, 49.2f, perto.position);
		Perto(0, 0, 150, longe.position);
	}

	[Theory]
	[MemberData(nameof(Inimigos))]
	public void Inimigo_DesviaDoQueNaoEChao(Type tipo)
	{
		foreach (string tag in new[] { "chao", "parede" })
		{
			Scene.objects.Clear();
			GameObject jogador = Objeto("Jogador", 0, 0);
			Transform corpo = ((Component)Inimigo(tipo, 0, 60)).transform;
			// The obstacle stands one unit ahead, on the enemy's path, and only its tag differs
			// between the two rounds.
			Objeto("obstaculo", 0, 59, typeof(Collider)).tag = tag;
			Scene.Frame();
			Assert.Equal(tag == "chao" ? 0 : 1, corpo.eulerAngles.z, 3);
			jogador.transform.position = new Vector3(30, 0, 60);
			Scene.Frame();
			if (tag != "chao")
			{
				// Keeps its heading for one second before turning to the player.
				Assert.Equal(180, corpo.eulerAngles.y, 2);
				Quadros(45);
				Assert.Equal(180, corpo.eulerAngles.y, 2);
				Quadros(10);
			}
			// The player now stands to the enemy's +x side, so the heading should come close to 90
			// degrees.
			Assert.InRange(corpo.eulerAngles.y, 80, 90);
			Assert.Equal(0, corpo.eulerAngles.z);
		}
	}
}
