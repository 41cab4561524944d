using UnityEngine;

/// <summary>
/// This class has no behaviour; Start and Update are empty.
/// </summary>
[System.Serializable]
public class ConnectGui : MonoBehaviour {

	// Use this for initialization
	public virtual void Start () {
	
	}
	
	// Update is called once per frame
	public virtual void Update () {
	
	}
}
