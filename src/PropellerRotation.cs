/*
 * Spins its object about the z axis at a steady 60 degrees per second, in the negative direction.
 */
using System;
using UnityEngine;
[Serializable]
public class PropellerRotation : MonoBehaviour
{
	private float rotSpeed;
	
	public PropellerRotation()
	{
		this.rotSpeed = 60;
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		this.transform.Rotate(0, 0, -this.rotSpeed * Time.deltaTime);
	}
}
