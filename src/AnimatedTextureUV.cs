using UnityEngine;


//autod est un script rotatif pour tourner une roue


[System.Serializable]
/// <summary>
/// met en route l'éolienne en air et fait tourner la roulette
/// </summary>
public class AnimatedTextureUV : MonoBehaviour {
	
	/// <summary>
	/// The in X
	/// </summary>
    public int uvAnimationTileX = 24;
    public int uvAnimationTileY = 1;

    public float framesPerSecond = 10.0f;

	/// <summary>
	/// Update this instance.
	/// </summary>
	public virtual void Update () {
		// Rotates 4 degrees on the local Y axis each frame, so the turning speed depends on the
		// frame rate: at 60 fps it is 240 degrees per second. The UV tile fields are not used
		// here.
		transform.Rotate(0, 4, 0, Space.Self);
    }

}
