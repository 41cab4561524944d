/*
 * On a mouse click, logs to the console and uses iTween MoveFrom to animate onePlayerButton from y
 * -0.5 back to its current position after a 1.4 second delay.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ActionButton : MonoBehaviour {
	public GameObject onePlayerButton;

	// Use this for initialization
	public virtual void Start () {
	
	}
	
	// Update is called once per frame
	public virtual void Update () {
	
	}
	
	public virtual void OnMouseDown () {
		
		print("toucheeeeeeeeeeeeee");
		Debug.Log("eeee");
		Hashtable args = new Hashtable();
		args.Add("y", -0.5f);
		args.Add("delay", 1.4f);
	iTween .MoveFrom (onePlayerButton, args);
		
	}
	
	public virtual void OnMouseEnter () {
	
	print("entrerrrrr");
	}
	
	
}
