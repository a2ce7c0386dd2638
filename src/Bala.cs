using UnityEngine;
using System;

[Serializable]
public class Bala : MonoBehaviour
{
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
		// Distance per frame is 500 units per second scaled by frame time, so speed does not
		// depend on frame rate.
		velocidade = 500 * Time.deltaTime;
		this.transform.Translate(0, 0, velocidade);
	}
	
	/// <summary>
	/// Any collision removes the bullet, whatever it hit.
	/// </summary>
	public virtual void OnCollisionEnter(Collision colisao)
	{
		UnityEngine.Object.Destroy(this.gameObject);
	}
	
	public virtual void Main()
	{
	}
	
	public float velocidade = 0f;
}
