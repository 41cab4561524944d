using UnityEngine;

[System.Serializable]
//c'est le bruit des vagues qui fait le bruit de l'eau random mais toujours du bruit d'eau
public class b : MonoBehaviour {
	
	/// <summary>
	/// auto va = une variable public nommé pitchmin comme cela tu vas rentré ses valeurs en bas dans le inspector
	/// gère le changement aléatoire pour le pitch
	/// </summary>
	public float pitchMinimum;
	
	/// <summary>
	/// auto va = une variable public nommé pitchmax comme cela tu vas rentré ses valeurs en bas dans le inspector
	/// </summary>
	public float pitchMaximum;

	/// <summary>
	/// Awake this instance.
	/// mettre un random pour le changement de son
	/// on sait que audio.pitch permet de gérer la hauteur d'un son dans le inspector
	/// </summary>
	public virtual void Awake () {
		// The pitch is drawn once, on Awake, so each instance keeps one random pitch for its whole
		// life. Random.Range with floats can return both ends, and if the minimum is above the
		// maximum the range still works.
		audio.pitch = Random.Range (pitchMinimum, pitchMaximum);
	}
	
	/// <summary>
	/// Update this instance.
	/// </summary>
	public virtual void Update () {
	}
}
