using UnityEngine;
//les vagues sont des splashSounds
//et le rotation du waves est le même que le splashSounds

[System.Serializable]
/// <summary>
/// Handles raining splash.
/// auato a pour rôle de faire apparaître de manière aléatoire en X et en Z des splashs 
/// et simule l'effet de vagues à la surface de l'eau
/// </summary>
public class RainSplash : MonoBehaviour {
	/// <summary>
	/// The rain splash.
	/// la rain splash est le splashsounds
	/// </summary>
	public GameObject rainSplash;
	
	/// <summary>
	/// The last splash
	/// </summary>
	private float lastSplash;
	
	/// <summary>
	/// The splash freq.
	/// </summary>
	public float splashFreq;
	
	/// <summary>
	/// Update this instance.
	/// </summary>
	public virtual void Update () {
	
	/// faire un splash des vagues toutes les x secondes
		if(Time.time > lastSplash + splashFreq) {
		/// auto va créer les 11 splashs suivants


			Instantiate (rainSplash, new Vector3(Random.Range(-25f,45f),-1.7f,Random.Range(17f,88f)), transform.rotation);

			// Each call picks its own random X in [-25, 45) and Z in [17, 88), so the eleven
			// splashes land at independent points on the water; Y stays fixed at -1.7.
			Instantiate (rainSplash, new Vector3(Random.Range(-25f,45f),-1.7f,Random.Range(17f,88f)), transform.rotation);

			Instantiate (rainSplash, new Vector3(Random.Range(-25f,45f),-1.7f,Random.Range(17f,88f)), transform.rotation);

			Instantiate (rainSplash, new Vector3(Random.Range(-25f,45f),-1.7f,Random.Range(17f,88f)), transform.rotation);
			Instantiate (rainSplash, new Vector3(Random.Range(-25f,45f),-1.7f,Random.Range(17f,88f)), transform.rotation);
			Instantiate (rainSplash, new Vector3(Random.Range(-25f,45f),-1.7f,Random.Range(17f,88f)), transform.rotation);
			Instantiate (rainSplash, new Vector3(Random.Range(-25f,45f),-1.7f,Random.Range(17f,88f)), transform.rotation);
			Instantiate (rainSplash, new Vector3(Random.Range(-25f,45f),-1.7f,Random.Range(17f,88f)), transform.rotation);
			Instantiate (rainSplash, new Vector3(Random.Range(-25f,45f),-1.7f,Random.Range(17f,88f)), transform.rotation);
			Instantiate (rainSplash, new Vector3(Random.Range(-25f,45f),-1.7f,Random.Range(17f,88f)), transform.rotation);
			Instantiate (rainSplash, new Vector3(Random.Range(-25f,45f),-1.7f,Random.Range(17f,88f)), transform.rotation);


			
			// Setting this only after a burst fires makes a new burst of eleven splashes come at
			// most once every splashFreq seconds; with splashFreq at 0 a burst fires on every
			// frame.
			lastSplash = Time.time;
		}
	}
}
