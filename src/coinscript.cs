/// <summary>
/// Coin pickup: trigger contact from an object named "ball" removes the coin at frame end, adds one
/// to the shared scoreboard coin count, spawns the spark prefab at the coin's position and bumps
/// Main_Game.refreshgarbage.
/// </summary>
[System.Serializable]
public class coinscript : UnityEngine.MonoBehaviour
{
    public customball Customball;

    public UnityEngine.GameObject spark;

    public System.Int32 count;

    UnityEngine.RaycastHit hitInfo;

    UnityEngine.GameObject sparkobj;

    public coinscript()
    {
        this.count = 60;
    }

    public virtual void Awake()
    {
        // Starts the coin animation as soon as the object wakes, including copies made by
        // Instantiate.
        this.animation.CrossFade("coinanim");
    }

    public virtual void OnTriggerEnter(UnityEngine.Collider theCollision)
    {
        if (theCollision.gameObject.name == "ball")
        {
            // Destroy is deferred to the end of the frame, so the count and spark below still run.
            UnityEngine.Object.Destroy(this.gameObject);
            scoreboard.coins++;
            this.sparkobj = ((UnityEngine.GameObject)UnityEngine.Object.Instantiate(this.spark, this.transform.position, UnityEngine.Quaternion.identity));
            Main_Game.refreshgarbage++;
        }
    }
}
