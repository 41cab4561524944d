/*
 * A Unity board piece reacts to touch and mouse input by reporting its world position and a stored
 * grid target to the GameBoard object through SendMessage. Start caches the colors, the starting
 * position and scene objects. Update raycasts the first touch, and a hit on this piece during
 * board state 2 or 4 calls moveboat, as does any mouse click. moveboat sends SetPosition with the
 * piece's x and z plus a touch flag, then SetTarget with the x and y given earlier to SetPosition.
 * Pieces not tinted red or blue turn white when a touch lands elsewhere or no finger is down.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;
using Array = UnityScript.Lang.Array;

[Serializable]
public class GamePieceJS : MonoBehaviour
{
    private Color currentColor;

    private Color blueColor;

    private Color redColor;

    private Vector3 currentPosition;

    private Vector3 boatPosition;

    private GameBoardJS gameBoard;

    private bool isActive;

    private GUIText guiTextInstance;

    private GameObject goBoat;

    private int x;

    private int y;

    private int coordx;

    private int coordy;

    private GameBoardJS gameboard;

    private bool fingertouch;

    public Array arr = new Array();

    public virtual void Start()
    {
        this.currentColor = this.renderer.material.color;
        // Both tints are partly transparent, and Update and OnMouseEnter compare against these
        // exact values so tinted pieces keep their color.
        this.blueColor = new Color(0.149f, 0.149f, 0.799f, 0.38f);
        this.redColor = new Color(0.799f, 0.149f, 0.149f, 0.38f);
        this.currentPosition = this.transform.position;
        this.guiTextInstance = (GUIText)GameObject.Find("Text").GetComponent(typeof(GUIText));
        this.goBoat = GameObject.Find("boat1");
        this.gameboard = (GameBoardJS)GameObject.Find("GameBoard").GetComponent("GameBoardJS");
    }

    public virtual void SetGameboard(GameBoardJS gameBoard)
    {
        this.gameBoard = gameBoard;
    }

    public virtual void SetPosition(Array arr)
    {
        // Elements 0 and 1 become the grid target that moveboat later sends as SetTarget.
        this.x = RuntimeServices.UnboxInt32(arr[0]);
        this.y = RuntimeServices.UnboxInt32(arr[1]);
    }

    public virtual Array GetPosition()
    {
        // The same arr instance is refilled and returned on each call, holding world x and z
        // rather than y.
        this.arr[0] = this.transform.position.x;
        this.arr[1] = this.transform.position.z;
        return this.arr;
    }

    public virtual void Update()
    {
        if (Input.touchCount > 0)
        {
            Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
            RaycastHit hit;
            GameObject boardObject;
            GameBoardJS board;
            if (Physics.Raycast(ray, out hit))
                if (hit.transform.position == this.transform.position)
                {
                    this.fingertouch = true;
                    boardObject = GameObject.Find("GameBoard");
                    board = (GameBoardJS)boardObject.GetComponent("GameBoardJS");
                    Debug.Log("state piece:" + board.state);
                    // A touch moves the boat only in board states 2 and 4, while OnMouseDown calls
                    // moveboat without this check.
                    if (board.state == 2 || board.state == 4)
                        this.moveboat();
                }
                else
                {
                    if (this.renderer.material.color != this.redColor && this.renderer.material.color != this.blueColor)
                    {
                        this.renderer.material.color = Color.white;
                    }
                }
        }
        else
        {
            // Clearing the flag once no finger is down makes a later mouse click send 0 as the
            // third SetPosition element.
            if (this.fingertouch)
                this.fingertouch = false;
            if (this.renderer.material.color != this.redColor && this.renderer.material.color != this.blueColor)
            {
                this.renderer.material.color = Color.white;
            }
        }
    }

    public virtual void OnMouseEnter()
    {
        if (!this.isActive && this.renderer.material.color != this.redColor && this.renderer.material.color != this.blueColor)
            this.renderer.material.color = Color.green;
    }

    public virtual void OnMouseExit()
    {
        // Moves the piece back over 0.4 seconds to the position recorded in Start.
        if (!this.isActive)
            iTween.MoveTo(this.gameObject, this.currentPosition, 0.4f);
    }

    public virtual void OnMouseDown()
    {
        this.moveboat();
    }

    public virtual void moveboat()
    {
        GameObject boardObject = GameObject.Find("GameBoard");
        GameBoardJS board = (GameBoardJS)boardObject.GetComponent("GameBoardJS");
        Debug.Log("state moveboat:" + board.state);
        Array position = new Array();
        position.push(this.transform.position.x);
        position.push(this.transform.position.z);
        // The third element tells the board whether the move came from touch (1) or from the mouse
        // (0).
        if (this.fingertouch)
            position.push(1);
        else
            position.push(0);
        // Sends through the board found in Start, not the one given to SetGameboard.
        this.gameboard.SendMessage("SetPosition", position);
        Array target = new Array();
        target[0] = this.x;
        target[1] = this.y;
        this.gameboard.SendMessage("SetTarget", target);
    }

    public virtual void Main()
    {
    }
}
