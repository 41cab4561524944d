/*
 * Plays the computer side of a 9 by 9 grid game: FireCPU chooses the next cell to fire at, and
 * setupPlayer lays out ships at random. In the grid that FireCPU reads, 1 marks a hit and 0 marks
 * a cell still open. setupPlayer returns a fresh grid where 0 is empty and each ship's cells hold
 * its number k, starting at 1. Before writing a ship, setupPlayer asks PlaceShip whether its cells
 * are free, then records the ship in posx, posy and rot.
 */
using UnityEngine;
using UnityScript.Lang;

[System.Serializable]
/// <summary>
/// A.I. object.
/// </summary>
public class AIObject{

	public int type;
	public string name;
	/// <summary>
	/// FireCPU reuses this one object on every call to return the chosen cell, with x at index 0
	/// and y at index 1.
	/// </summary>
	public Array arr ;
	/// <summary>
	/// posx, posy and rot are indexed by the ship number k from setupPlayer, which starts at 1. rot
	/// is 0 for a ship running toward smaller y and 1 for a ship running toward larger x.
	/// </summary>
	public int[] posx;
	public int[] posy;
	public int[] rot;
	public int posx5;
	public int posx4;
	public int posx3;
	public int posx2;
	public int posx1;
	public int posy5;
	public int posy4;
	public int posy3;
	public int posy2;
	public int posy1;
	public int rot5;
	public int rot4;
	public int rot3;
	public int rot2;
	public int rot1;
	
	// Use this for initialization
	public AIObject () {
		arr = new Array ();
		posx = new int[6];
		posy = new int[6];
		rot = new int[6];
	}
	
	public virtual string getname(){

		return name;
	}

	
	

	/// <summary>
	/// Scans with x in the outer loop and y in the inner loop for the first hit cell that fits the
	/// current pass. Pass j=0 looks for a line of hits: an open neighbour whose opposite neighbour
	/// is also a hit, so the shot continues that line. Pass j=1 takes any hit with any open
	/// neighbour, trying north (q-1), then south, west (i-1) and east. Example: with hits at (3,4)
	/// and (3,5), the cell (3,4) has north open and south hit, so the target is (3,3).
	/// </summary>
	public virtual Array FireCPU(int[,] grid)
	{
		int i;
		int j;
		int x = 9;
		int y = 9;
		int tmpx = 0;
		int tmpy = 0;
		
		bool start = false;
		
		// Because !start is in every loop condition, all three loops stop as soon as a target is
		// set, and tmpx and tmpy keep that cell.
		for(j=0; j<2 && !start; j++)
		{
			for(i=0; i<x && !start; i++)
			{
				for(int q=0; q<y && !start; q++)
				{
					if(grid[i,q] == 1)
					{
						tmpy = q;
						tmpx = i;
						
						bool eastOpen = false;		// 1
						bool westOpen = false;		// 2
						bool northOpen = false;		// 3
						bool southOpen = false;		// 4
						
						bool eastHit = false;		// 1
						bool westHit = false;		// 2
						bool northHit = false;		// 3
						bool southHit = false;		// 4
					
						
						if(i > 0)	{	westOpen = (grid[i-1,q] == 0);		}		// 2
						if(i < x-1)	{	eastOpen = (grid[i+1,q] == 0);		}		// 1
						if(q > 0)	{	northOpen = (grid[i,q-1] == 0);		}		// 3
						if(q < y-1)	{	southOpen = (grid[i,q+1] == 0);		}		// 4
						
						if(j == 0)
						{
							if(i > 0)	{	westHit = (grid[i-1,q] == 1);		}		// 2
							if(i < x-1)	{	eastHit = (grid[i+1,q] == 1);		}		// 1
							if(q > 0)	{	northHit = (grid[i,q-1] == 1);		}		// 3
							if(q < y-1)	{	southHit = (grid[i,q+1] == 1);		}		// 4
							
							if(northOpen && southHit)
							{
								tmpy = q-1;
								start = true;
							}
							else if(southOpen && northHit)
							{
								tmpy = q+1;
								start = true;
							}
							else if(westOpen && eastHit)
							{
								tmpx = i-1;
								start = true;
							}
							else if(eastOpen)
							{
								// East is taken only when west is a hit, so pass 0 only extends a
								// line; a lone hit waits for pass 1.
								if(westHit)
								{
									tmpx = i+1;
									start = true;
								}
							}
						}
						else
						{
							if(northOpen)
							{
								tmpy = q-1;
								start = true;
							}
							else if(southOpen)
							{
								tmpy = q+1;
								start = true;
							}
							else if(westOpen)
							{
								tmpx = i-1;
								start = true;
							}
							else if(eastOpen)
							{
								tmpx = i+1;
								start = true;
							}
						}
					}
				}
			}
		}
		
		if(start)		
		{
			// If the chosen cell is not 0, start is cleared, so the random search below is used
			// instead.
			if(grid[tmpx,tmpy]!=0)	{	start = false;			}
		}
		if(!start)
		{
			// Draws random cells until one is 0, so the grid must hold at least one 0 cell for
			// this loop to end.
			while(true)
			{
				// The int overload of Random.Range leaves out its maximum, so this gives 0..8.
				tmpy = Random.Range(0,9); 
				tmpx = Random.Range(0,9);
							
				if(grid[tmpx, tmpy] == 0)	{	start = true;		}
				
				if(start)	{	break;		}
			}
			
		}
		
		// The caller receives the same shared arr on every call, so a later call overwrites the
		// cell returned earlier.
		arr[1] = tmpy;
		arr[0] = tmpx;
		
		return arr;
	}
	
	
	
	/// <summary>
	/// Places nb5 ships of five cells, nb4 of four, nb3 of three, nb2 also of three, and nb1 of
	/// two, numbering them k in turn. For each ship it draws an orientation and an anchor until
	/// PlaceShip finds every cell free, so the counts must fit on the board or the loop never ends.
	/// </summary>
	public virtual int[,] setupPlayer(int nb5,int nb4,int nb3,int nb2,int nb1)
	{
		
		int[,] grid = new int[9,9];
		int i;
		int j;
		
		for(i=0; i<9; i++)
		{
			for(j=0; j<9; j++)
			{
				grid[j,i] = 0;
			}
		}
		
		bool ship = false;
		int px;
		int py;
		int orientation;
		
		// k is both the value written into a ship's cells and its index in rot, posx and posy;
		// starting at 1 keeps 0 meaning empty.
		int k = 1;
		
		for( i=0;i<nb5;i++)
		{	
			
			while(true)
			{
				orientation = Random.Range(0,2); 
			
				if(orientation == 0)
				{
	    			px = Random.Range(0,9); 
					// For a vertical ship the anchor is its largest y, and the cells run toward
					// smaller y. A py of 6 to 8 keeps py-4 between 2 and 4, inside the grid.
					py = Random.Range(6,9);

					ship = PlaceShip(orientation, px, py, 5, grid);
					if(ship)
					{
						rot[k] = 0;
		    			posx[k] = px;
						posy[k] = py;
						grid[px, py] = k;
						grid[px, py - 1] = k;
						grid[px, py - 2] = k;
						grid[px, py - 3] = k;
						grid[px, py - 4] = k;

						
						
					}
				}
				else
				{
	    			// A horizontal ship runs from px toward larger x; a px of 0 to 3 puts its last
	    			// cell, px+4, at 3 to 7.
	    			px = Random.Range(0,4); 
					py = Random.Range(0,9);
				
					ship = PlaceShip(orientation, px, py, 5, grid);
					if(ship)
					{
						rot[k] = 1;
		    			posx[k] = px;
						posy[k] = py;
						grid[px, py] = k;
						grid[px + 1, py] = k;
						grid[px + 2, py] = k;
						grid[px + 3, py] = k;
						grid[px + 4, py] = k;
					
					}
				}
				
				if(ship)
				{
					break;
				}
				
				
			}
			
			k++;
		}
		
		
		for( i=0;i<nb4;i++)
		{	
			while(true)
			{
				orientation = Random.Range(0,2); 
			
				if(orientation == 0)
				{
	    			px = Random.Range(0,9); 
					py = Random.Range(5,9);
				
					ship = PlaceShip(orientation, px, py, 4, grid);
					if(ship)
					{
						rot[k] = 0;
		    			posx[k] = px;
						posy[k] = py;
						grid[px, py] = k;
						grid[px, py - 1] = k;
						grid[px, py - 2] = k;
						grid[px, py - 3] = k;

					}
				}
				else
				{
	    			px = Random.Range(0,5); 
					py = Random.Range(0,9);
				
					ship = PlaceShip(orientation, px, py, 4, grid);
					if(ship)
					{
						rot[k] = 1;
		    			posx[k] = px;
						posy[k] = py;
						grid[px, py] = k;
						grid[px + 1, py] = k;
						grid[px + 2, py] = k;
						grid[px + 3, py] = k;
					}
				}
				if(ship)
				{
					break;
				}
			}
			k++;
		}
		
		for( i=0;i<nb3;i++)
		{	
			while(true)
			{
				orientation = Random.Range(0,2); 
			
				if(orientation == 0)
				{
	    			px = Random.Range(0,9); 
					py = Random.Range(4,9);
   				
					ship = PlaceShip(orientation, px, py, 3, grid);
					if(ship)
					{
						rot[k] = 0;
		    			posx[k] = px;
						posy[k] = py;
						grid[px, py] = k;
						grid[px, py - 1] = k;
						grid[px, py - 2] = k;
					}
				}
				else
				{
	    			px = Random.Range(0,6); 
					py = Random.Range(0,9);
				
					ship = PlaceShip(orientation, px, py, 3, grid);
					if(ship)
					{
						rot[k] = 1;
		    			posx[k] = px;
						posy[k] = py;
						grid[px, py] = k;
						grid[px + 1, py] = k;
						grid[px + 2, py] = k;
					}
				}
				
				if(ship)
				{
					break;
				}
			}
			
			k++;
		}
		
		for( i=0;i<nb2;i++)
		{	
			
			while(true)
			{
				orientation = Random.Range(0,2); 
				
				if(orientation == 0)
				{
	    			px = Random.Range(0,9); 
					py = Random.Range(4,9);
				
					// Ships counted by nb2 are placed with length three and the same ranges as the
					// nb3 loop.
					ship = PlaceShip(orientation, px, py, 3, grid);
					if(ship)
					{
						rot[k] = 0;
		    			posx[k] = px;
						posy[k] = py;
						grid[px, py] = k;
						grid[px, py - 1] = k;
						grid[px, py - 2] = k;
					}
				}
				else
				{
	    			px = Random.Range(0,6); 
					py = Random.Range(0,9);
					
					ship = PlaceShip(orientation, px, py, 3, grid);
					if(ship)
					{
						rot[k] = 1;
		    			posx[k] = px;
						posy[k] = py;
						grid[px, py] = k;
						grid[px + 1, py] = k;
						grid[px + 2, py] = k;
					}
				}
				
				if(ship)
				{
					break;
				}
			}
			
			k++;
		}
		
		for( i=0;i<nb1;i++)
		{	
			while(true)
			{
				orientation = Random.Range(0,2); 
			
				if(orientation == 0)
				{
	    			px = Random.Range(0,9); 
					py = Random.Range(3,9);

					// Ships counted by nb1 take two cells; a py of 3 to 8 keeps py-1 at 2 to 7.
					ship = PlaceShip(orientation, px, py, 2, grid);
					if(ship)
					{
						rot[k] = 0;
		    			posx[k] = px;
						posy[k] = py;
						grid[px, py] = k;
						grid[px, py - 1] = k;
					}
				}
				else
				{
	    			px = Random.Range(0,7); 
					py = Random.Range(0,9);
				
					ship = PlaceShip(orientation, px, py, 2, grid);
					if(ship)
					{
						rot[k] = 1;
		    			posx[k] = px;
						posy[k] = py;
						grid[px, py] = k;
						grid[px + 1, py] = k;
					}
				}
				
				if(ship)
				{
					break;
				}
			}
			
			k++;
		}
		
		
		
		return grid;
	}
	
	/// <summary>
	/// Checks the lg cells from (rx, ry) without writing them, toward smaller y for orientation 0
	/// and toward larger x otherwise, and returns false at the first nonzero cell. Callers must
	/// keep every cell inside the grid, since an out-of-range index throws
	/// IndexOutOfRangeException.
	/// </summary>
	public virtual bool PlaceShip(int orientation, int rx, int ry, int lg, int[,] grid)
	{
		int i;
		
		if(orientation==0)
		{
			for(i=0; i<lg; i++)
			{
				if(grid[rx, ry -i]!=0)		{	return false;		}
			}
		}
		else
		{
			for(i=0; i<lg; i++)
			{
				if(grid[rx + i, ry]!=0)		{	return false;		}
			}
		}
		return true;
	}
}
