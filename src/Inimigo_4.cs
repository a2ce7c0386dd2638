/*
 * Handles a fourth enemy that closes in on "Jogador", shoots when near and draws a health bar that
 * key 4 lowers. Update depends on the references Start looks up, and reads the player's position
 * each frame. Distance thresholds of 100, 80 and 50 choose between idling, walking and firing.
 */
using UnityEngine;
using System;

[Serializable]
public class Inimigo_4 : MonoBehaviour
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
		posX = Screen.width / 1 - maxVida;
		// On a 600-high screen y is about 70.6, the fourth slot in the stack of enemy bars.
		posY = Screen.height / 8.5f;
		if ((Input.GetKeyDown("4") && maxVida > 0))
		{
			maxVida -= 10;
		}
		distancia = Vector3.Distance(this.transform.position, player.transform.position);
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
				// Zeroing speed only takes effect next frame, because this frame's Move has
				// already run with the old speed.
				velocidade = 0;
				if ((tempo_tiro == 10))
				{
					UnityEngine.Object.Instantiate(projetil, this.transform.position, this.transform.rotation);
					// The counter is reset to 0 rather than left at 10, so the increment below
					// restarts the 10-frame cycle from 1.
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
		GUI.Button(new Rect(posX, posY, larg, alt), "Inimigo 4");
	}
	
	public virtual void OnControllerColliderHit(ControllerColliderHit colisao)
	{
		if ((colisao.gameObject.tag != "chao"))
		{
			Vector3 angulos = this.transform.eulerAngles;
			angulos.z += 50 * Time.deltaTime;
			this.transform.eulerAngles = angulos;
			// Sets a one-second delay before LookAt runs again, counted down in Update only while
			// chasing.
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
	
	public GameObject projetil;
	
	public float velocidade = 30;
	
	public float distancia = 0f;
	
	public bool perseguir = false;
	
	public float tempo_desvia = 0f;
	
	public CharacterController cc;
	
	public Vector3 forca = new Vector3();
	
	public int tempo_tiro = 0;
}
