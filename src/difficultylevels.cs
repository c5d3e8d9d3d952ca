/// <summary>
/// Runs the difficulty screen: touching easy, medium or hard shrinks that box to 7.5 by 3 while
/// held and, when the touch ends on it, sets the matching Main_Game mode flag and loads scene 2,
/// while selectball loads scene 3 instead. With no touch, Update sets all four boxes back to 8 by
/// 3.2. Awake looks the boxes up by name, so all four must exist before the first Update. Releasing
/// Escape returns to scene 0.
/// </summary>
[System.Serializable]
public class difficultylevels : UnityEngine.MonoBehaviour
{
    UnityEngine.RaycastHit hitInfo;

    UnityEngine.GameObject easy;

    UnityEngine.GameObject medium;

    UnityEngine.GameObject hard;

    UnityEngine.GameObject selectball;

    public UnityEngine.AudioSource audioclip;

    public virtual void touchbuttons()
    {
        // A ray from the first touch's screen point; a touch that hits nothing changes neither
        // flags nor sizes.
        UnityEngine.Ray ray = UnityEngine.Camera.main.ScreenPointToRay(UnityEngine.Input.GetTouch(0).position);
        if (UnityEngine.Physics.Raycast(ray, out this.hitInfo))
        {
            UnityEngine.Touch touch = UnityEngine.Input.GetTouch(0);
            // All three mode flags are cleared on every frame the ray hits something, before the
            // hit is checked, so releasing on easy, medium or hard leaves exactly that flag set,
            // and selectball leaves none.
            Main_Game.easymode = false;
            Main_Game.mediummode = false;
            Main_Game.hardmode = false;
            if (this.hitInfo.transform.name == "easy")
            {
                // Only x and y change; the shrink stays while any finger is down, because Update
                // restores the size only when there is no touch at all.
                UnityEngine.Vector3 easyScale = this.easy.transform.localScale;
                easyScale.x = 7.5f;
                easyScale.y = 3;
                this.easy.transform.localScale = easyScale;
                if (touch.phase == UnityEngine.TouchPhase.Ended)
                {
                    Main_Game.easymode = true;
                    this.audioclip.Play();
                    // Scene 2 is the game scene, which reads the mode flag set just above.
                    UnityEngine.Application.LoadLevel(2);
                }
            }
            else
            {
                if (this.hitInfo.transform.name == "medium")
                {
                    UnityEngine.Vector3 mediumScale = this.medium.transform.localScale;
                    mediumScale.x = 7.5f;
                    mediumScale.y = 3;
                    this.medium.transform.localScale = mediumScale;
                    if (touch.phase == UnityEngine.TouchPhase.Ended)
                    {
                        Main_Game.mediummode = true;
                        this.audioclip.Play();
                        UnityEngine.Application.LoadLevel(2);
                    }
                }
                else
                {
                    if (this.hitInfo.transform.name == "hard")
                    {
                        UnityEngine.Vector3 hardScale = this.hard.transform.localScale;
                        hardScale.x = 7.5f;
                        hardScale.y = 3;
                        this.hard.transform.localScale = hardScale;
                        if (touch.phase == UnityEngine.TouchPhase.Ended)
                        {
                            Main_Game.hardmode = true;
                            this.audioclip.Play();
                            UnityEngine.Application.LoadLevel(2);
                        }
                    }
                    else
                    {
                        if (this.hitInfo.transform.name == "selectball")
                        {
                            UnityEngine.Vector3 selectballScale = this.selectball.transform.localScale;
                            selectballScale.x = 7.5f;
                            selectballScale.y = 3;
                            this.selectball.transform.localScale = selectballScale;
                            if (touch.phase == UnityEngine.TouchPhase.Ended)
                            {
                                this.audioclip.Play();
                                // Scene 3 is ball selection, reached with every mode flag cleared.
                                UnityEngine.Application.LoadLevel(3);
                            }
                        }
                    }
                }
            }
        }
    }

    public virtual void Awake()
    {
        this.easy = UnityEngine.GameObject.Find("easy");
        this.medium = UnityEngine.GameObject.Find("medium");
        this.hard = UnityEngine.GameObject.Find("hard");
        this.selectball = UnityEngine.GameObject.Find("selectball");
    }

    public virtual void Update()
    {
        if (UnityEngine.Input.touchCount > 0)
        {
            this.touchbuttons();
        }
        else
        {
            // Sliding a finger off a button leaves it shrunk until every touch ends and this
            // branch runs.
            UnityEngine.Vector3 easyScale;
            easyScale = this.easy.transform.localScale;
            easyScale.x = 8f;
            easyScale.y = 3.2f;
            this.easy.transform.localScale = easyScale;
            UnityEngine.Vector3 mediumScale;
            mediumScale = this.medium.transform.localScale;
            mediumScale.x = 8f;
            mediumScale.y = 3.2f;
            this.medium.transform.localScale = mediumScale;
            UnityEngine.Vector3 hardScale;
            hardScale = this.hard.transform.localScale;
            hardScale.x = 8f;
            hardScale.y = 3.2f;
            this.hard.transform.localScale = hardScale;
            UnityEngine.Vector3 selectballScale;
            selectballScale = this.selectball.transform.localScale;
            selectballScale.x = 8f;
            selectballScale.y = 3.2f;
            this.selectball.transform.localScale = selectballScale;
        }

        if (UnityEngine.Input.GetKeyUp(UnityEngine.KeyCode.Escape))
        {
            UnityEngine.Application.LoadLevel(0);
        }
    }
}
