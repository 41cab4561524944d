/*
 * Makes an object bob and rock as if on waves. Each frame a phase advances, and its sine raises or
 * lowers the object from its starting height. The same sine tilts the object about a horizontal
 * axis at right angles to rollVector.
 */
using UnityEngine;
using System;

[Serializable]
public class Unit : MonoBehaviour
{
    private float const2PI;
	private float rollEffect;
	private Vector3 rollAxis;
	private float prevRollAngle;
	private float sinRollEffect;
	private float originHeight;
	public float seaRollSpeed;
	public float seaRollCoeff;
	public float seaRollAngle;

	public Vector2 rollVector;

    public Unit()
    {
        this.const2PI = 6.28318548f;
        this.seaRollSpeed = 2f;
        this.seaRollCoeff = 0.1f;
        this.seaRollAngle = 5;
        this.rollVector = new Vector2();
    }

	// Use this for initialization
	public virtual void Start() 
	{
		this.originHeight = transform.position.y;
		// The axis is rollVector turned 90 degrees in the XZ plane, so (1,0) gives (0,0,1) and the
		// object rocks around z.
		this.rollAxis = new Vector3(-this.rollVector.y, 0f, this.rollVector.x);
		this.sinRollEffect = (UnityEngine.Random.value - 0.5f) * 2f;
	}
	
	// Update is called once per frame
	public virtual void Update() 
	{
		this.UpdateWaveEffect();
	}
	
	public virtual void UpdateWaveEffect() 
	{
		this.rollEffect += Time.deltaTime * this.seaRollSpeed;
		// Wrapping keeps the phase within one turn; with seaRollSpeed 2 a full cycle takes about
		// 3.14 seconds.
		if (this.rollEffect > this.const2PI)
		{
			this.rollEffect -= this.const2PI;
		}
		this.sinRollEffect = Mathf.Sin(this.rollEffect);
		// The height moves at most seaRollCoeff, 0.1 by default, above or below originHeight.
		var pos = transform.position; pos.y = this.originHeight + this.sinRollEffect * this.seaRollCoeff;
		transform.position = pos;
		// Rotates only by the change since the last frame, so the total tilt stays sinRollEffect
		// times seaRollAngle, at most 5 degrees either way with the defaults.
		transform.RotateAround(transform.position, this.rollAxis, this.sinRollEffect * this.seaRollAngle - this.prevRollAngle);
		this.prevRollAngle = this.sinRollEffect * this.seaRollAngle;
	}

	public virtual void Log(string value)
	{
		Debug.Log("Valeur de chaine : " + value);
	}
}
