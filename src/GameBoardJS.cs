using UnityEngine;
using UnityScript.Lang;

/// <summary>
/// Board that keeps what a piece last sent: its position [x, z, touch 0/1] and its target cell [x, y].
/// </summary>
[System.Serializable]
public class GameBoardJS : MonoBehaviour
{
    public int state;

    public Array position;

    public Array target;

    public virtual void SetPosition(Array position)
    {
        this.position = position;
    }

    public virtual void SetTarget(Array target)
    {
        this.target = target;
    }
}
