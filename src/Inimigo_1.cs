/*
 * Drives an enemy that chases and shoots at the object named "Jogador" and draws its own health
 * bar. Start caches the player and CharacterController, which Update uses every frame, so both
 * must exist at scene start. Update sizes the bar from maxVida, lets key 1 cut health, then moves
 * forward while close and fires projetil once near.
 */
using UnityEngine;
using System;

[Serializable]
public class Inimigo_1 : MonoBehaviour
{
	public virtual void Start()
	{
		player = GameObject.Find("Jogador");
		cc = (CharacterController)this.GetComponent(typeof(CharacterController));
	}
	
	public virtual void Update()
	{
		larg = maxVida;
		alt = Screen.height / 30;
		// The bar is right-aligned and as wide as the health: at 300 on an 800-wide screen it
		// spans x 500 to 800, shrinking from the left.
		posX = Screen.width / 1 - maxVida;
		posY = Screen.height / 100;
		if ((Input.GetKeyDown("1") && maxVida > 0))
		{
			maxVida -= 10;
		}
		distancia = Vector3.Distance(this.transform.position, player.transform.position);
		// Between 80 and 100 the flag is set here and cleared below in the same frame, so the
		// enemy still takes one step on each such frame.
		if ((!(distancia >= 100)))
		{
			perseguir = true;
		}
		if (perseguir)
		{
			if ((!(tempo_desvia <= 0)))
			{
				tempo_desvia -= Time.deltaTime;
			}
			else
			{
				this.transform.LookAt(player.transform.position);
			}
			forca = new Vector3(0, 0, velocidade * Time.deltaTime);
			forca = this.transform.TransformDirection(forca);
			cc.Move(forca);
			if ((!(distancia <= 80)))
			{
				perseguir = false;
			}
			if ((!(distancia >= 50)))
			{
				velocidade = 0;
				// tempo_tiro counts only frames spent within 50; at 10 it fires, drops to 0 and
				// the increment makes it 1, so one shot follows every 10 such frames.
				if ((tempo_tiro == 10))
				{
					UnityEngine.Object.Instantiate(projetil, this.transform.position, this.transform.rotation);
					tempo_tiro -= 10;
				}
				tempo_tiro++;
			}
			if ((!(distancia <= 50)))
			{
				velocidade = 30;
			}
		}
	}
	
	public virtual void OnGUI()
	{
		GUI.skin = textura;
		GUI.Button(new Rect(posX, posY, larg, alt), "Inimigo 1");
	}
	
	/// <summary>
	/// Touching anything not tagged "chao" rolls the enemy about z and sets tempo_desvia to 1, so
	/// Update skips LookAt for one second while still moving forward.
	/// </summary>
	public virtual void OnControllerColliderHit(ControllerColliderHit colisao)
	{
		if ((colisao.gameObject.tag != "chao"))
		{
			Vector3 angulos = this.transform.eulerAngles;
			angulos.z += 50 * Time.deltaTime;
			this.transform.eulerAngles = angulos;
			tempo_desvia = 1;
		}
	}
	
	public virtual void Main()
	{
	}
	
	public int maxVida = 300;
	
	public GUISkin textura;
	
	public float posX = 0f;
	
	public float posY = 0f;
	
	public float alt = 0f;
	
	public float larg = 0f;
	
	public GameObject player;
	
	public GameObject inimigo;
	
	public GameObject projetil;
	
	public float velocidade = 30;
	
	public float distancia = 0f;
	
	public bool perseguir = false;
	
	public float tempo_desvia = 0f;
	
	public CharacterController cc;
	
	public Vector3 forca = new Vector3();
	
	public int tempo_tiro = 0;
	
	public float temp1 = 0f;
	
	public float temp2 = 0f;
}
