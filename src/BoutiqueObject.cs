using UnityEngine;

//cest pour faire les quatres titres au debut du jeu autod


/// <summary>
/// Auto va cre un systeme scroll.
/// ce qui permet le déclenchement de l'informatios des quatres onglets du menu en fonction du doigt qui scrool dans le menu 
/// </summary>

[System.Serializable]
public class BoutiqueObject{
	int selected=-1;
	float scrollVelocity = 0;
	float timeTouchPhaseEnded;
	float previousDelta=0;
	float inertiaDuration = 0.5f;
	public string title="";
	public int num=0;
	float touchzone;
	
	
	/// <summary>
	/// selection Grid.
	/// </summary>
	public int selectionGridInt = 0;
	/// <summary>
	/// The selection strings.
	/// </summary>
	public Texture2D[] selectionStrings;

	/// <summary>
	/// The scroll position.
	/// </summary>
	public Vector2 scrollPosition = Vector2.zero;
	/// <summary>
	/// The num rows.
	/// </summary>
	public int numRows = 20;
	/// <summary>
	/// The size of the row.
	/// </summary>
	public Vector2 rowSize = new Vector2(300, 50);
	
	/// <summary>
	/// The window margin in the window
	/// </summary>
	public Vector2 windowMargin = new Vector2(575, 20);
	/// <summary>
	/// Margins of the list
	/// </summary>
	public Vector2 listMargin = new Vector2(5, 20);
	/// <summary>
	/// The window rect
	/// </summary>
	private Rect windowRect;
	
	
	/// <summary>
	/// Builds the list of images; tir4, tir6, tir7 and tir8 are optional.
	/// </summary>
	public BoutiqueObject(float touchzone, Texture2D tir2, Texture2D tir3, Texture2D tir4, Texture2D tir5,Texture2D tir6, Texture2D tir7, Texture2D tir8) {
		// Touches whose x is at or left of touchzone are ignored by getTouch.
		this.touchzone = touchzone;
		
		// tir2, tir3 and tir5 are always present. Example: with tir4 and tir7 given, s = 5, and
		// the order is tir2, tir3, tir4, tir5, tir7.
		int s = 3;
		if(tir4!=null)	s++;
		if(tir6!=null)	s++;
		if(tir7!=null)	s++;
		if(tir8!=null)	s++;
		
		selectionStrings = new Texture2D[s]  ;
		//tableau de chaque images
		selectionStrings[0] = tir2 ;
		selectionStrings[1] = tir3 ;
		int pr = 2;
		if(tir4!=null) {	selectionStrings[pr] = tir4; pr++;		}
		selectionStrings[pr] = tir5;pr++;
		if(tir6!=null) {	selectionStrings[pr] = tir6; pr++;		}
		if(tir7!=null) {	selectionStrings[pr] = tir7; pr++;		}
		if(tir8!=null) {	selectionStrings[pr] = tir8; pr++;		}
	}
	
	/// <summary>
	/// Updates the selection.
	/// </summary>
	public virtual void getTouch(int tc, Touch touch)
	{
		if(touch.position.x > touchzone)
		{
			title = string.Empty + tc;
			// With two or more touches the row selection is dropped and only the remaining inertia
			// is applied.
			if(tc>1)
			{
				selected = -1;
				
				if(scrollVelocity!=0) { // apply inertia
					float t =  Time.time;
					t -= timeTouchPhaseEnded;
					// t runs from 0 to 1 over inertiaDuration, so with 0.5 s the velocity falls
					// linearly to zero half a second after release.
					t /= inertiaDuration;
					float v = Mathf.Lerp (scrollVelocity, 0, t);
					scrollPosition.y += v * Time.deltaTime;
					if(t>=1)	scrollVelocity = 0;
	            }
			}
			else {
		
				if(touch.phase == TouchPhase.Began) {		
			        selected = TouchToRowIndex(touch.position);
		            Debug.Log(string.Empty + selected);
					title = "began";
					previousDelta = 0;
					scrollVelocity = 0;
		        }		
				else if(touch.phase == TouchPhase.Canceled) {
					selected = -1;
					previousDelta = 0;
				}
				else if(touch.phase == TouchPhase.Moved) {
					title = "move";
					selected = -1;
						previousDelta = touch.deltaPosition.y;
						scrollPosition.y += touch.deltaPosition.y;
				}
				else if(touch.phase == TouchPhase.Ended) {	
					title = "end";
					if (selected > -1) 
	            		Debug.Log("Player selected row " + selected);
					else
					{
						// capture velocity
						scrollVelocity = touch.deltaPosition.y / touch.deltaTime;
						timeTouchPhaseEnded = Time.time;
					}
				}
				else title = "autre";
			}// fin else tc
		 }
	}
	
	/// <summary>
	/// Draws the shop: its title box and its window.
	/// </summary>
	public virtual void AfficheBoutique() {
	GUI.Box(new Rect(30,0,430,60), "Gazs      Boats      Rockets     Tirs");
	
		this.windowRect = new Rect(this.windowMargin.x, this.windowMargin.y, 430, 550);

		GUI.Window (0, this.windowRect, DoWindow, string.Empty);
	}
	
	/// <summary>
	/// Raises the do window event.
	/// </summary>
	/// <param name='windowID'>
	/// Window I.
	/// </param>
	public virtual void DoWindow(int windowID) {
		// Size of the viewport to show within the list
		Vector2 viewPortSize = new Vector2 (this.windowRect.width - 2 * this.listMargin.x, this.windowRect.height - 2 * this.listMargin.y);
		// Region in which the list is viewable
		Rect visibleList = new Rect(this.listMargin.x, this.listMargin.y, viewPortSize.x, viewPortSize.y);
		
		// The scrollable content is 12 rows high: with rowSize.y = 50, that is 600 pixels inside a
		// window 550 pixels tall.
		Rect clickableRegion = new Rect(0, 0, this.rowSize.x, 12 * this.rowSize.y);
		
		// Make the list scrollable
		this.scrollPosition = GUI.BeginScrollView (visibleList, this.scrollPosition, clickableRegion, false, false);

	   selectionGridInt = GUI.SelectionGrid(new Rect(0,0,400,400), selectionGridInt,selectionStrings, 2);
	  
	   // Finish scrolling
	   GUI.EndScrollView ();
	}
	
	/// <summary>
	/// To the index of the row.
	/// </summary>
	/// <returns>
	/// The row index.
	/// </returns>
	/// <param name='touchPos'>
	/// Touch position.
	/// </param>
	public virtual int TouchToRowIndex(Vector2 touchPos) {
		// Touch Y counts up from the bottom of the screen, while GUI Y counts down from the top,
		// so the value is flipped before the scroll offset and margins are applied.
		float yPosFromTop = Screen.height - touchPos.y;
		yPosFromTop += this.scrollPosition.y;
		yPosFromTop -= this.windowMargin.y;
		yPosFromTop -= this.listMargin.y;
		
		int row = (int)(yPosFromTop / this.rowSize.y);
		
		// Only the upper bound is clamped, to numRows. A touch above the list can still give a
		// negative row.
		row = Mathf.Min(row, this.numRows);
		
		return row;
	}
	

	
	
}
