using UnityEngine;


//SCRIPTE FAIRE LES VAGUES AU CLIQUE
/// quand on clique une fois le joueur va crée un splashs et apparaître en même temps le son
[System.Serializable]
/// <summary>
/// Classe d'effet de jet d'eau de clic.
/// récupérer les positions du clic sur l'eau pour faire apparaître des particules jets d'eau
/// l'objectif c'est qd le joueur va cliquer il va faire apparaître les splashs mais en même temps faire apparaître le son
/// </summary>
public class ClickSplash : MonoBehaviour {
	
	/// <summary>
	/// The splash 1.
	/// </summary>
	public GameObject splash;
	/// <summary>
	/// The splash 2.
	/// </summary>
	public GameObject splashSound;
	

	/// <summary>
	/// Update this instance.
	/// les jets d'eau seront un par un grâce à GetButtonDown.
	/// 
	/// comme Fire est souris tu peux changer FIRE en un autre bouton
	/// une fois le click enfoncé il ne sera pas refait tant qu'il ne remonte pas
	/// </summary>
	public virtual void Update () {

	//nouvelle version pour ne pas faire apparaître des jets d'eau mais un seul
		if(Input.GetButtonDown("Fire1"))
	{
			// GetButtonDown is true only on the frame the button goes down, so holding Fire1 makes
			// one splash, not one per frame.
			Click();
		}	
	}
	
	/// <summary>
	/// Click this instance.
	/// </summary>
	public virtual void Click ()
	{
		Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
		RaycastHit info;
		// The ray reaches at most 500 units; a click with nothing hit within that distance makes
		// no splash and no sound.
		if(Physics.Raycast(ray, out info, 500)) {
			 // Layer 4 is Unity's built-in Water layer, so only clicks on water make a splash.
			 if(info.collider.gameObject.layer == 4) {
				
				// The sound object and the particle object spawn at the same hit point and take
				// this object's rotation, not the surface normal.
				Instantiate(splashSound, info.point,  transform.rotation);
				Instantiate(splash, info.point,  transform.rotation);
			}
		}		
	}
}
