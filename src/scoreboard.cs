/// <summary>
/// Keeps the run's score, level and coin counts in static fields that other scripts raise
/// (tilescount adds to score) and shows them on screen. Awake zeroes all three and writes the first
/// score into the GUIText of the object named "scoreboard". Update then rewrites, every frame, the
/// TextMesh labels of the objects "scoreboard" and "t_coins". OnGUI calls pause.AutoResize with the
/// design size, then draws both counts as text areas inside a group of that size.
/// </summary>
[System.Serializable]
public class scoreboard : UnityEngine.MonoBehaviour
{
    UnityEngine.Texture Bpause;

    public int Swidth;

    public int Sheight;

    /// <summary>
    /// Static, so these counters are shared by every scoreboard and reached without a reference;
    /// each Awake sets all three back to zero.
    /// </summary>
    [System.NonSerialized]
    public static System.Int32 score;

    [System.NonSerialized]
    public static System.Int32 levels;

    [System.NonSerialized]
    public static System.Int32 coins;

    public UnityEngine.GameObject g_score;

    public UnityEngine.GUISkin skin;

    public scoreboard()
    {
        // Portrait GUI design size; the coins label sits at Swidth - 240, so at x 560 for the
        // default 800.
        this.Swidth = 800;
        this.Sheight = 1280;
    }

    public virtual void Start()
    {
        this.Bpause = (UnityEngine.Texture)UnityEngine.Resources.Load("pause");
    }

    public virtual void Awake()
    {
        scoreboard.levels = 0;
        scoreboard.score = 0;
        scoreboard.coins = 0;
        this.g_score = UnityEngine.GameObject.Find("scoreboard");
        this.g_score.guiText.text = "Score " + scoreboard.score;
    }

    public virtual void Update()
    {
        UnityEngine.GameObject tscoreboard;
        UnityEngine.TextMesh textMesh;
        tscoreboard = UnityEngine.GameObject.Find("scoreboard");
        textMesh = ((UnityEngine.TextMesh)tscoreboard.GetComponent(typeof(UnityEngine.TextMesh)));
        textMesh.text = "Score: " + scoreboard.score;
        UnityEngine.GameObject tCoins;
        UnityEngine.TextMesh textMesh2;
        tCoins = UnityEngine.GameObject.Find("t_coins");
        textMesh2 = ((UnityEngine.TextMesh)tCoins.GetComponent(typeof(UnityEngine.TextMesh)));
        textMesh2.text = "coins: " + scoreboard.coins;
    }

    public virtual void OnGUI()
    {
        pause.AutoResize(this.Swidth, this.Sheight);
        UnityEngine.GUI.BeginGroup(new UnityEngine.Rect(0, 0, this.Swidth, this.Sheight));
        // skin must be assigned and hold at least one custom style, since both labels use
        // customStyles[0].
        UnityEngine.GUI.TextArea(new UnityEngine.Rect(70, 125, 128, 128), "Score: " + scoreboard.score, skin.customStyles[0]);
        UnityEngine.GUI.TextArea(new UnityEngine.Rect(this.Swidth - 240, 125, 128, 128), "Coins: " + scoreboard.coins, skin.customStyles[0]);
        UnityEngine.GUI.EndGroup();
    }
}
