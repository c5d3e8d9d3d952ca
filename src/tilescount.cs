/// <summary>
/// Adds one point to scoreboard.score the first time customball.ballposition drops below this
/// object's y; clearing checkflag keeps each object from scoring twice.
/// </summary>
[System.Serializable]
public class tilescount : UnityEngine.MonoBehaviour
{
    bool checkflag;

    public tilescount()
    {
        this.checkflag = true;
    }

    public virtual void Update()
    {
        if (this.checkflag)
        {
            if (!(customball.ballposition >= this.transform.position.y))
            {
                scoreboard.score = scoreboard.score + 1;
                this.checkflag = false;
            }
        }
    }
}
