/*
 * Holds one player's name, state, number, address and token count, all set by the constructor;
 * typedevice stays 0 unless assigned.
 */
using UnityEngine;
using System;

[Serializable]
public class PlayerObject
{
	public string name;
	public int state;
	public int num;
	public string ip;
	public int jeton;
	public int typedevice;

	public PlayerObject(string name, int statep, int num, string ipadresse, int jet)
	{
		this.name = name;
		this.state = statep;
		this.num = num;
		this.ip = ipadresse;
		this.jeton = jet;
		Debug.Log("creation joueur");
	}

	public virtual int getjeton()
	{
		return this.jeton;
	}
}
