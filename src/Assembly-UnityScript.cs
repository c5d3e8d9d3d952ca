[System.Serializable]
public class customball : UnityEngine.MonoBehaviour
{
    public float speed;

    public bool isgrounded;

    public UnityEngine.Vector3 position;

    bool bounce;

    [System.NonSerialized]
    public static System.Single ballposition;

    float maxballvelocity;

    public float AccelerometerUpdateInterval;

    public float LowPassKernelWidthInSeconds;

    int ballspeed;

    float LowPassFilterFactor;

    UnityEngine.Vector3 lowPassValue;

    public customball()
    {
        this.speed = 1000f;
        this.position = UnityEngine.Vector3.@zero;
        this.maxballvelocity = 14.0f;
        this.AccelerometerUpdateInterval = 1.0f / 60.0f;
        this.LowPassKernelWidthInSeconds = 0.1f;
        this.ballspeed = 200;
        // About 0.167 with the defaults: (1/60) / 0.1. Each frame the filtered value moves one
        // sixth of the way toward the raw reading. It is computed once here from the default
        // values, and nothing else assigns it, so values set on the component later do not change
        // it.
        this.LowPassFilterFactor = this.AccelerometerUpdateInterval / this.LowPassKernelWidthInSeconds;
        this.lowPassValue = UnityEngine.Vector3.@zero;
    }

    public virtual UnityEngine.Vector3 LowPassFilterAccelerometer()
    {
        // Only x is smoothed, and it is the only component Update reads. y and z keep whatever
        // Start copied from the raw reading.
        this.lowPassValue.x = UnityEngine.Mathf.Lerp(this.lowPassValue.x, UnityEngine.Input.acceleration.x, this.LowPassFilterFactor);
        return this.lowPassValue;
    }

    public virtual void Add_Gravity()
    {
        float g = -9.81f;
        float h = default(float);
        // The force is scaled by frame time because this runs from Update. At 60 fps: -9.81 * 1000
        // * (1/60) is about -163.5 per frame.
        h = g * this.speed * UnityEngine.Time.deltaTime;
        this.rigidbody.AddForce(0f, h, 0f);
        // Caps the fall speed: a downward velocity of 18 or more is reset to exactly -18.
        if (!(this.rigidbody.velocity.y > -18f))
        {
            int i;
            System.Single k;
            UnityEngine.Vector3 j;
            i = -18;
            j = this.rigidbody.velocity;
            j.y = k = i;
            this.rigidbody.velocity = j;
        }
    }

    /// <summary>
    /// Selection 1 gets a softer ball with cap 8 and speed 100. Every other selection gets 14 and
    /// 200, the same as the constructor defaults.
    /// </summary>
    public virtual void Awake()
    {
        customball.ballposition = 0;
        if (UnityEngine.PlayerPrefs.GetInt("ballselected") == 1)
        {
            this.maxballvelocity = 8f;
            this.ballspeed = 100;
        }
        else
        {
            this.maxballvelocity = 14f;
            this.ballspeed = 200;
        }
    }

    public virtual void Start()
    {
        this.lowPassValue = UnityEngine.Input.acceleration;
    }

    public virtual void Update()
    {
        UnityEngine.Vector3 plane_acceleration = UnityEngine.Vector3.@zero;
        // While paused, the ball is snapped back every frame to the position recorded on the last
        // unpaused frame, so physics cannot drift it.
        if (Main_Game.paused)
        {
            this.transform.position = this.position;
        }

        if (!Main_Game.paused)
        {
            if (!this.isgrounded)
            {
                this.Add_Gravity();
            }

            // Records the position the paused branch restores. It must stay before any clamping
            // below so the pause snapshot is this frame's physics result.
            this.position = this.transform.position;
            // A ball at or above y = 10.7 is removed and the live-ball count drops. Destroy takes
            // effect at the end of the frame, so the rest of this Update still runs on it.
            if (!(this.transform.position.y < 10.7f))
            {
                Main_Game.totalballs--;
                UnityEngine.Object.Destroy(this.gameObject);
            }

            UnityEngine.Vector3 vector_acceleration = this.LowPassFilterAccelerometer();
            plane_acceleration.x = vector_acceleration.x;
            // Only x is set, so sqrMagnitude is x squared. The tilt is normalised only when |x|
            // exceeds 1, which keeps the push within -1..1.
            if (!(plane_acceleration.sqrMagnitude <= 1))
            {
                plane_acceleration.Normalize();
            }

            plane_acceleration *= UnityEngine.Time.deltaTime;
            UnityEngine.Vector3 velocity = this.rigidbody.velocity;
            // Example: tilt 0.5 at 60 fps with ballspeed 200 adds 0.5 / 60 * 200, about 1.67, to
            // the sideways speed each frame.
            velocity.x = this.rigidbody.velocity.x + (plane_acceleration.x * this.ballspeed);
            this.rigidbody.velocity = velocity;
            // This is applied twice, so the spin torque per frame totals 4 * tilt * deltaTime *
            // ballspeed, opposite in sign to the tilt.
            this.rigidbody.AddTorque(0f, 0f, -plane_acceleration.x * this.ballspeed * 2);
            this.rigidbody.AddTorque(0f, 0f, -plane_acceleration.x * this.ballspeed * 2);
            // Sideways speed is held within -maxballvelocity..+maxballvelocity (±14 by default).
            if (!(this.rigidbody.velocity.x < this.maxballvelocity))
            {
                System.Single maxVelocity;
                UnityEngine.Vector3 clampedVelocity;
                maxVelocity = this.maxballvelocity;
                clampedVelocity = this.rigidbody.velocity;
                clampedVelocity.x = maxVelocity;
                this.rigidbody.velocity = clampedVelocity;
            }

            if (!(this.rigidbody.velocity.x > -this.maxballvelocity))
            {
                System.Single minVelocity;
                UnityEngine.Vector3 clampedVelocity;
                minVelocity = -this.maxballvelocity;
                clampedVelocity = this.rigidbody.velocity;
                clampedVelocity.x = minVelocity;
                this.rigidbody.velocity = clampedVelocity;
            }

            // Reaching x = 7 puts the ball back at 6, a full unit inside, and -7 likewise goes to
            // -6. The ball therefore stays within the open range (-7, 7).
            if (!(this.transform.position.x < 7))
            {
                int limitX;
                System.Single newX;
                UnityEngine.Vector3 clampedPosition;
                limitX = 6;
                clampedPosition = this.transform.position;
                clampedPosition.x = newX = limitX;
                this.transform.position = clampedPosition;
            }

            if (!(this.transform.position.x > -7))
            {
                int limitX;
                System.Single newX;
                UnityEngine.Vector3 clampedPosition;
                limitX = -6;
                clampedPosition = this.transform.position;
                clampedPosition.x = newX = limitX;
                this.transform.position = clampedPosition;
            }

            // This is a single static value shared by every ball, so it holds the y of whichever
            // ball updated last. tilescount compares against it.
            customball.ballposition = this.transform.position.y;
        }
    }

    public virtual void OnCollisionEnter(UnityEngine.Collision theCollision)
    {
        // Any contact other than walls, pickups and other balls counts as ground and turns gravity
        // off. Pickups spawned at runtime carry Unity's "(Clone)" suffix, hence those names.
        if (theCollision.gameObject.name != "wall" && theCollision.gameObject.name != "Star Coins" && theCollision.gameObject.name != "kill(Clone)" && theCollision.gameObject.name != "fast(Clone)" && theCollision.gameObject.name != "bonusball(Clone)" && theCollision.gameObject.name != "slow(Clone)" && theCollision.gameObject.name != "ball")
        {
            this.isgrounded = true;
        }

        if (theCollision.gameObject.name == "ball")
        {
            // Ball-on-ball contact: each ball steps 0.1 away from the other along x, based on the
            // other's direction of travel. Each ball runs this for its own side of the contact.
            if (theCollision.gameObject.rigidbody.velocity.x > 0)
            {
                if (theCollision.gameObject.transform.position.x > this.transform.position.x)
                {
                    System.Single newX;
                    UnityEngine.Vector3 newPosition;
                    newX = this.transform.position.x - 0.1f;
                    newPosition = this.transform.position;
                    newPosition.x = newX;
                    this.transform.position = newPosition;
                }
            }
            else
            {
                if (theCollision.gameObject.transform.position.x < this.transform.position.x)
                {
                    System.Single newX;
                    UnityEngine.Vector3 newPosition;
                    newX = this.transform.position.x + 0.1f;
                    newPosition = this.transform.position;
                    newPosition.x = newX;
                    this.transform.position = newPosition;
                }
            }

            if (theCollision.gameObject.transform.position.y < this.transform.position.y)
            {
                System.Single newY;
                UnityEngine.Vector3 newPosition;
                newY = this.transform.position.y - 0.1f;
                newPosition = this.transform.position;
                newPosition.y = newY;
                this.transform.position = newPosition;
            }
            else
            {
                // When the other ball is above, the other ball is pushed down instead of this one,
                // so the lower ball is never moved up.
                if (theCollision.gameObject.transform.position.y > this.transform.position.y)
                {
                    System.Single otherY;
                    UnityEngine.Vector3 otherPosition;
                    otherY = theCollision.gameObject.transform.position.y - 0.1f;
                    otherPosition = theCollision.gameObject.transform.position;
                    otherPosition.y = otherY;
                    theCollision.gameObject.transform.position = otherPosition;
                }
            }
        }
    }

    public virtual void OnCollisionExit(UnityEngine.Collision theCollision)
    {
        // Leaving anything but a wall re-enables gravity, including leaving a pickup or another
        // ball.
        if (theCollision.gameObject.name != "wall")
        {
            this.isgrounded = false;
        }
    }

    public virtual void Main()
    {
    }
}

[System.Serializable]
public class difficultylevels : UnityEngine.MonoBehaviour
{
    UnityEngine.RaycastHit hitInfo;

    UnityEngine.GameObject easy;

    UnityEngine.GameObject medium;

    UnityEngine.GameObject hard;

    UnityEngine.GameObject selectball;

    public UnityEngine.AudioSource audioclip;

    public difficultylevels()
    {
    }

    /// <summary>
    /// Reads only the first touch. Any touch that hits a collider first clears all three difficulty
    /// flags, so exactly one flag is set only when a button touch ends.
    /// </summary>
    public virtual void touchcoin()
    {
        UnityEngine.Ray ray = UnityEngine.Camera.main.ScreenPointToRay(UnityEngine.Input.GetTouch(0).position);
        if (UnityEngine.Physics.Raycast(ray, out this.hitInfo))
        {
            UnityEngine.Touch touch = UnityEngine.Input.GetTouch(0);
            Main_Game.easymode = false;
            Main_Game.mediummode = false;
            Main_Game.hardmode = false;
            if (this.hitInfo.transform.name == "easy")
            {
                // The pressed look is 7.5 x 3 against the resting 8 x 3.2 set in Update. The scene
                // loads only on the frame the touch ends.
                UnityEngine.Vector3 easyScale = this.easy.transform.localScale;
                easyScale.x = 7.5f;
                easyScale.y = 3;
                this.easy.transform.localScale = easyScale;
                if (touch.phase == UnityEngine.TouchPhase.Ended)
                {
                    Main_Game.easymode = true;
                    this.audioclip.Play();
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
                                // The ball-selection screen is scene 3, and every difficulty loads
                                // scene 2.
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
        // These are looked up by name once, so the scene must contain objects with exactly these
        // names or Update will fail on the null.
        this.easy = UnityEngine.GameObject.Find("easy");
        this.medium = UnityEngine.GameObject.Find("medium");
        this.hard = UnityEngine.GameObject.Find("hard");
        this.selectball = UnityEngine.GameObject.Find("selectball");
    }

    public virtual void Update()
    {
        if (UnityEngine.Input.touchCount > 0)
        {
            this.touchcoin();
        }
        else
        {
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

        // Escape is the Android back key. Here it returns to scene 0.
        if (UnityEngine.Input.GetKeyUp(UnityEngine.KeyCode.Escape))
        {
            UnityEngine.Application.LoadLevel(0);
        }
    }

    public virtual void Main()
    {
    }
}

[System.Serializable]
public class scoreboard : UnityEngine.MonoBehaviour
{
    UnityEngine.Texture Bpause;

    public int Swidth;

    public int Sheight;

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
        this.Swidth = 800;
        this.Sheight = 1280;
    }

    /// <summary>
    /// Static counters outlive scene loads, so Awake resets them for each new game.
    /// </summary>
    static scoreboard()
    {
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
        // At startup the counter is written through guiText as "Score N". Each frame Update writes
        // the TextMesh on the same object as "Score: N".
        this.g_score = UnityEngine.GameObject.Find("scoreboard");
        System.Int32 currentScore;
        currentScore = scoreboard.score;
        this.g_score.guiText.text = "Score " + currentScore;
    }

    public virtual void Update()
    {
        UnityEngine.GameObject tscoreboard;
        UnityEngine.TextMesh textMesh;
        // Both text objects are looked up by name every frame, and each must carry a TextMesh.
        tscoreboard = UnityEngine.GameObject.Find("scoreboard");
        textMesh = ((UnityEngine.TextMesh)tscoreboard.GetComponent(typeof(UnityEngine.TextMesh)));
        System.Int32 currentScore;
        currentScore = scoreboard.score;
        textMesh.text = "Score: " + currentScore;
        UnityEngine.GameObject tCoins;
        UnityEngine.TextMesh textMesh2;
        tCoins = UnityEngine.GameObject.Find("t_coins");
        textMesh2 = ((UnityEngine.TextMesh)tCoins.GetComponent(typeof(UnityEngine.TextMesh)));
        System.Int32 currentCoins;
        currentCoins = scoreboard.coins;
        textMesh2.text = "coins: " + currentCoins;
    }

    public virtual void OnGUI()
    {
        pause.AutoResize(this.Swidth, this.Sheight);
        // Layout uses an 800 x 1280 reference space. Coins are drawn at Swidth - 240, which is x =
        // 560 at that size.
        UnityEngine.GUI.BeginGroup(new UnityEngine.Rect(0, 0, this.Swidth, this.Sheight));
        System.Int32 currentScore;
        currentScore = scoreboard.score;
        UnityEngine.GUI.TextArea(new UnityEngine.Rect(70, 125, 128, 128), "Score: " + currentScore, skin.customStyles[0]);
        System.Int32 currentCoins;
        currentCoins = scoreboard.coins;
        UnityEngine.GUI.TextArea(new UnityEngine.Rect(this.Swidth - 240, 125, 128, 128), "Coins: " + currentCoins, skin.customStyles[0]);
        UnityEngine.GUI.EndGroup();
    }

    public virtual void Main()
    {
    }
}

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
        // Each tile scores once, the first frame the shared ball y is below the tile's y. Until a
        // ball writes ballposition it holds 0, so a tile above y = 0 counts at once.
        if (this.checkflag)
        {
            if (!(customball.ballposition >= this.transform.position.y))
            {
                scoreboard.score = scoreboard.score + 1;
                this.checkflag = false;
            }
        }
    }

    public virtual void Main()
    {
    }
}

[System.Serializable]
public class ballselection : UnityEngine.MonoBehaviour
{
    UnityEngine.RaycastHit hitInfo;

    UnityEngine.GameObject currentball;

    System.Int32 f;

    public UnityEngine.AudioSource audioclip;

    public ballselection()
    {
    }

    public virtual void Touch_Listner()
    {
        UnityEngine.Ray ray = UnityEngine.Camera.main.ScreenPointToRay(UnityEngine.Input.GetTouch(0).position);
        if (UnityEngine.Physics.Raycast(ray, out this.hitInfo))
        {
            UnityEngine.Touch touch = UnityEngine.Input.GetTouch(0);
            // Buttons ball-1..ball-6 map to indexes 0..5. The index is stored under
            // "ballselected", which Bonus uses to pick the prefab for an extra ball.
            if (this.hitInfo.transform.name == "ball-1" && touch.phase == UnityEngine.TouchPhase.Ended)
            {
                this.audioclip.Play();
                this.f = 0;
                Main_Game.balltype = this.f;
                UnityEngine.PlayerPrefs.SetInt("ballselected", this.f);
                // The old highlight is stopped before Anim_Play finds and animates the newly
                // stored choice.
                this.currentball.animation.Stop("ball-selection-animation");
                this.Anim_Play();
            }

            if (this.hitInfo.transform.name == "ball-2" && touch.phase == UnityEngine.TouchPhase.Ended)
            {
                this.audioclip.Play();
                this.f = 1;
                Main_Game.balltype = this.f;
                UnityEngine.PlayerPrefs.SetInt("ballselected", this.f);
                this.currentball.animation.Stop("ball-selection-animation");
                this.Anim_Play();
            }

            if (this.hitInfo.transform.name == "ball-3" && touch.phase == UnityEngine.TouchPhase.Ended)
            {
                this.audioclip.Play();
                this.f = 2;
                Main_Game.balltype = this.f;
                UnityEngine.PlayerPrefs.SetInt("ballselected", this.f);
                this.currentball.animation.Stop("ball-selection-animation");
                this.Anim_Play();
            }

            if (this.hitInfo.transform.name == "ball-4" && touch.phase == UnityEngine.TouchPhase.Ended)
            {
                this.audioclip.Play();
                this.f = 3;
                Main_Game.balltype = this.f;
                UnityEngine.PlayerPrefs.SetInt("ballselected", this.f);
                this.currentball.animation.Stop("ball-selection-animation");
                this.Anim_Play();
            }

            if (this.hitInfo.transform.name == "ball-5" && touch.phase == UnityEngine.TouchPhase.Ended)
            {
                this.audioclip.Play();
                this.f = 4;
                Main_Game.balltype = this.f;
                UnityEngine.PlayerPrefs.SetInt("ballselected", this.f);
                this.currentball.animation.Stop("ball-selection-animation");
                this.Anim_Play();
            }

            if (this.hitInfo.transform.name == "ball-6" && touch.phase == UnityEngine.TouchPhase.Ended)
            {
                this.audioclip.Play();
                this.f = 5;
                Main_Game.balltype = this.f;
                UnityEngine.PlayerPrefs.SetInt("ballselected", this.f);
                this.currentball.animation.Stop("ball-selection-animation");
                this.Anim_Play();
            }

            if (this.hitInfo.transform.name == "back-btn" && touch.phase == UnityEngine.TouchPhase.Ended)
            {
                this.audioclip.Play();
                UnityEngine.Application.LoadLevel(1);
            }
        }
    }

    public virtual void Anim_Play()
    {
        // A missing key reads as 0, so a first run highlights ball-1. A value outside 0..5 leaves
        // the previous ball highlighted.
        this.f = UnityEngine.PlayerPrefs.GetInt("ballselected");
        System.Int32 selected = this.f;
        if (selected == 0)
        {
            this.currentball = UnityEngine.GameObject.Find("ball-1");
            this.currentball.animation.CrossFade("ball-selection-animation");
        }
        else
        {
            if (selected == 1)
            {
                this.currentball = UnityEngine.GameObject.Find("ball-2");
                this.currentball.animation.CrossFade("ball-selection-animation");
            }
            else
            {
                if (selected == 2)
                {
                    this.currentball = UnityEngine.GameObject.Find("ball-3");
                    this.currentball.animation.CrossFade("ball-selection-animation");
                }
                else
                {
                    if (selected == 3)
                    {
                        this.currentball = UnityEngine.GameObject.Find("ball-4");
                        this.currentball.animation.CrossFade("ball-selection-animation");
                    }
                    else
                    {
                        if (selected == 4)
                        {
                            this.currentball = UnityEngine.GameObject.Find("ball-5");
                            this.currentball.animation.CrossFade("ball-selection-animation");
                        }
                        else
                        {
                            if (selected == 5)
                            {
                                this.currentball = UnityEngine.GameObject.Find("ball-6");
                                this.currentball.animation.CrossFade("ball-selection-animation");
                            }
                        }
                    }
                }
            }
        }
    }

    public virtual void Awake()
    {
        this.Anim_Play();
    }

    public virtual void Update()
    {
        if (UnityEngine.Input.touchCount > 0)
        {
            this.Touch_Listner();
        }

        if (UnityEngine.Input.GetKeyUp(UnityEngine.KeyCode.Escape))
        {
            // Back, whether by key or by button, returns to scene 1.
            UnityEngine.Application.LoadLevel(1);
        }
    }

    public virtual void Main()
    {
    }
}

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

        // Slot order must match the "ballselected" indexes 0..5 written by ballselection.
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
                // The stored selection indexes ball_type directly, so it must be within 0..5.
                selectedBall = UnityEngine.PlayerPrefs.GetInt("ballselected");
                UnityEngine.GameObject newBall;
                newBall = ((UnityEngine.GameObject)UnityEngine.Object.Instantiate(this.ball_type[selectedBall], this.transform.position, UnityEngine.Quaternion.identity));
                // Instantiate appends "(Clone)" to the name. Renaming to "ball" keeps the name
                // checks in every trigger and collision handler matching the new ball.
                newBall.name = "ball";
                Main_Game.totalballs++;
            }

            if (this.kill)
            {
                print("kill active");
                Main_Game.kill = true;
                Main_Game.totalballs--;
                // The spawned smoke replaces the prefab reference in this field. That is harmless
                // only because this pickup destroys itself below.
                this.killsmoke = ((UnityEngine.GameObject)UnityEngine.Object.Instantiate(this.killsmoke, this.transform.position, UnityEngine.Quaternion.identity));
                UnityEngine.Object.Destroy(theCollision.gameObject);
            }

            // Every pickup is consumed on its first ball contact, whatever effect it had.
            UnityEngine.Object.Destroy(this.gameObject);
        }
    }

    public virtual void Main()
    {
    }
}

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

    public virtual void Main()
    {
    }
}
