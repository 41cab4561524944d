using UnityEngine;

/// <summary>
/// Boat object.
/// </summary>
[System.Serializable]
public class BoatObject{

	public int type;
	public string name;
	public bool coule=false;
	public int nblife;
	public float decalxh; // pour la position du 3D model
	public float decalyh; 
	public float decalzh;
	public float decalxv; // pour la position du 3D model
	public float decalyv; 
	public float decalzv; 
	
	public int orientation;
	/// <summary>
	/// A value of -1 means the boat has no grid position yet.
	/// </summary>
	public int posx = -1;
	public int posy = -1;
	public int id;
	// 0 au port , 1 en placement, 2 attente , 3 pret
	public int state;
	
	/// <summary>
	/// orientation always starts at 0. The decal fields are offsets for the 3D model, one set per
	/// orientation.
	/// </summary>
	public BoatObject(int type, int life, string name, float decalxh, float decalyh, float decalzh, float decalxv, float decalyv, float decalzv, int id)
	{
		this.name= name;
		nblife= life;
		this.type = type;
		this.decalxh = decalxh;
		this.decalyh = decalyh;
		this.decalzh = decalzh;
		this.decalxv = decalxv;
		this.decalyv = decalyv;
		this.decalzv = decalzv;
		orientation = 0;
		this.id = id;
		
		System.Console.WriteLine ("creation bateau");
	}
	
	public virtual string getname()
	{
		return name;
	}
	
	public virtual int gettype()
	{
		return type;
	}
	
}
