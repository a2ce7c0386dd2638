/*
 * Moves the player's CharacterController from input, turns it with Q and E, fires projectiles
 * while ammunition lasts and draws a vertical health bar. Update reads input and moves every
 * frame; the collision and trigger callbacks adjust health or teleport the player.
 */
using UnityEngine;
using System;

[Serializable]
public class MoveCC : MonoBehaviour
{
	public virtual void Start()
	{
		cc = (CharacterController)this.GetComponent(typeof(CharacterController));
	}
	
	public virtual void Update()
	{
		// Axis values are local; TransformDirection below turns them into world space, and forca.y
		// is never set, so moves stay in the player's own horizontal plane.
		forca.x = Input.GetAxis("Horizontal") * velocidade * Time.deltaTime;
		forca.z = Input.GetAxis("Vertical") * velocidade * Time.deltaTime;
		// Q and E turn the player about y at 90 degrees per second.
		if (Input.GetKey("e"))
		{
			Vector3 angulos = this.transform.eulerAngles;
			angulos.y += 90 * Time.deltaTime;
			this.transform.eulerAngles = angulos;
		}
		if (Input.GetKey("q"))
		{
			Vector3 angulos = this.transform.eulerAngles;
			angulos.y -= 90 * Time.deltaTime;
			this.transform.eulerAngles = angulos;
		}
		forca_convertida = this.transform.TransformDirection(forca);
		cc.Move(forca_convertida);
		// The bar grows upward from the bottom left: on a 600-high screen, 300 health spans y 300
		// to 600.
		larg = Screen.width / 40;
		posX = Screen.width / 100;
		alt = maxVida;
		posY = Screen.height / 1 - maxVida;
		if ((Input.GetKeyDown("h") && maxVida > 0))
		{
			maxVida -= 10;
		}
		// Each press spawns projetil at the player's position and rotation and spends one round;
		// at 0 further presses are ignored.
		if ((Input.GetKeyDown("c") && municao > 0))
		{
			UnityEngine.Object.Instantiate(projetil, this.transform.position, this.transform.rotation);
			municao--;
		}
	}
	
	public virtual void OnGUI()
	{
		GUI.skin = textura;
		GUI.Button(new Rect(posX, posY, larg, alt), " ");
	}
	
	public virtual void OnControllerColliderHit(ControllerColliderHit colisao)
	{
		if ((colisao.gameObject.tag == "bala"))
		{
			maxVida -= 10;
		}
	}
	
	/// <summary>
	/// Triggers are matched by object name, not tag; both teleport to x -262, z -70, differing only
	/// in height, and set the facing to y 90.
	/// </summary>
	public virtual void OnTriggerEnter(Collider colisao)
	{
		string nome_colidiu = colisao.gameObject.name;
		if ((nome_colidiu == "Desce_Escada"))
		{
			this.transform.position = new Vector3(-262, -8, -70);
			Vector3 angulos = this.transform.eulerAngles;
			angulos.y = 90;
			this.transform.eulerAngles = angulos;
		}
		if ((nome_colidiu == "Desce_Escritorios"))
		{
			this.transform.position = new Vector3(-262, 17, -70);
			Vector3 angulos = this.transform.eulerAngles;
			angulos.y = 90;
			this.transform.eulerAngles = angulos;
		}
	}
	
	public virtual void Main()
	{
	}
	
	public CharacterController cc;
	
	public Vector3 forca = new Vector3();
	
	public Vector3 forca_convertida = new Vector3();
	
	public float velocidade = 50;
	
	public GameObject projetil;
	
	public int municao = 10;
	
	public GUISkin textura;
	
	public float posX = 0f;
	
	public float posY = 0f;
	
	public float alt = 0f;
	
	public float larg = 0f;
	
	public int maxVida = 300;
	
	public float vida = 100;
}
