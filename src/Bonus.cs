/// <summary>
/// A pickup that acts once, when an object named "ball" enters its trigger, and then destroys
/// itself. Its kind comes from the four flags: fast and slow set the matching Main_Game statics,
/// bonusball spawns another ball of the saved type, and kill removes the touching ball and lowers
/// the ball count. Awake starts the kind's animation, with fast and slow sharing one, and gathers
/// the six ball prefabs into ball_type so the spawn can index them by the saved choice.
/// </summary>
[System.Serializable]
public class Bonus : UnityEngine.MonoBehaviour
{
    public bool fast;

    public bool slow;

    public bool bonusball;

    public bool kill;

    public UnityEngine.GameObject killsmoke;

    public UnityEngine.GameObject[] ball_type;

    public UnityEngine.GameObject ball_1;

    public UnityEngine.GameObject ball_2;

    public UnityEngine.GameObject ball_3;

    public UnityEngine.GameObject ball_4;

    public UnityEngine.GameObject ball_5;

    public UnityEngine.GameObject ball_6;

    public virtual void Awake()
    {
        if (this.fast)
        {
            this.animation.CrossFade("bonusspeedanim");
        }

        if (this.slow)
        {
            this.animation.CrossFade("bonusspeedanim");
        }

        if (this.bonusball)
        {
            this.animation.CrossFade("bonusballanim");
        }

        // ball_type[i] holds ball_(i+1), matching the 0-based values ballselection stores under
        // "ballselected".
        this.ball_type = new UnityEngine.GameObject[6];
        this.ball_type[0] = this.ball_1;
        this.ball_type[1] = this.ball_2;
        this.ball_type[2] = this.ball_3;
        this.ball_type[3] = this.ball_4;
        this.ball_type[4] = this.ball_5;
        this.ball_type[5] = this.ball_6;
    }

    public virtual void OnTriggerEnter(UnityEngine.Collider theCollision)
    {
        // Any other object passing through leaves the pickup in place and its flags unused.
        if (theCollision.gameObject.name == "ball")
        {
            if (this.fast)
            {
                Main_Game.fast = true;
            }

            if (this.slow)
            {
                Main_Game.slow = true;
            }

            if (this.bonusball)
            {
                Main_Game.bonusballs = true;
                System.Int32 selectedBall;
                selectedBall = UnityEngine.PlayerPrefs.GetInt("ballselected");
                UnityEngine.GameObject newBall;
                // The copy appears at the pickup's position and is renamed "ball" so later pickups
                // and customball's collision checks recognise it. PlayerPrefs.GetInt gives 0 when
                // nothing was saved, so ball_1 is spawned then; a saved value outside 0 to 5 is
                // out of range for ball_type.
                newBall = ((UnityEngine.GameObject)UnityEngine.Object.Instantiate(this.ball_type[selectedBall], this.transform.position, UnityEngine.Quaternion.identity));
                newBall.name = "ball";
                Main_Game.totalballs++;
            }

            if (this.kill)
            {
                print("kill active");
                Main_Game.kill = true;
                // One ball fewer is counted before the touching ball is destroyed.
                Main_Game.totalballs--;
                this.killsmoke = ((UnityEngine.GameObject)UnityEngine.Object.Instantiate(this.killsmoke, this.transform.position, UnityEngine.Quaternion.identity));
                UnityEngine.Object.Destroy(theCollision.gameObject);
            }

            UnityEngine.Object.Destroy(this.gameObject);
        }
    }
}
