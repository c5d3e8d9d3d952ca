/// <summary>
/// Drives the ball-choice screen: a tap released on one of the boxes ball-1 to ball-6 saves that
/// choice, and back-btn or the Escape key returns to scene 1. The choice is written both to
/// Main_Game.balltype and to PlayerPrefs under "ballselected", as 0 to 5. Anim_Play reads the saved
/// value back, looks up the matching box and cross-fades its selection animation, keeping the box
/// in currentball so the next choice can stop it. Awake calls Anim_Play so the saved ball is
/// highlighted when the screen opens.
/// </summary>
[System.Serializable]
public class ballselection : UnityEngine.MonoBehaviour
{
    UnityEngine.RaycastHit hitInfo;

    UnityEngine.GameObject currentball;

    System.Int32 ballindex;

    public UnityEngine.AudioSource audioclip;

    public virtual void Touch_Listner()
    {
        // A ray from the first touch's screen point into the scene; only hits on the named boxes
        // below do anything.
        UnityEngine.Ray ray = UnityEngine.Camera.main.ScreenPointToRay(UnityEngine.Input.GetTouch(0).position);
        if (UnityEngine.Physics.Raycast(ray, out this.hitInfo))
        {
            UnityEngine.Touch touch = UnityEngine.Input.GetTouch(0);
            // Each button acts only on the frame its touch ends, so holding a finger on a ball
            // does nothing until release.
            if (this.hitInfo.transform.name == "ball-1" && touch.phase == UnityEngine.TouchPhase.Ended)
            {
                this.audioclip.Play();
                this.ballindex = 0;
                // The static carries the choice into the game scene for this run, while
                // PlayerPrefs keeps it for later runs and for Bonus and customball, which read it
                // from there.
                Main_Game.balltype = this.ballindex;
                UnityEngine.PlayerPrefs.SetInt("ballselected", this.ballindex);
                // The old highlight is stopped before Anim_Play starts the new one, because
                // currentball still holds the previous box at this point. Picking the same ball
                // again stops and restarts its animation.
                this.currentball.animation.Stop("ball-selection-animation");
                this.Anim_Play();
            }

            if (this.hitInfo.transform.name == "ball-2" && touch.phase == UnityEngine.TouchPhase.Ended)
            {
                this.audioclip.Play();
                this.ballindex = 1;
                Main_Game.balltype = this.ballindex;
                UnityEngine.PlayerPrefs.SetInt("ballselected", this.ballindex);
                this.currentball.animation.Stop("ball-selection-animation");
                this.Anim_Play();
            }

            if (this.hitInfo.transform.name == "ball-3" && touch.phase == UnityEngine.TouchPhase.Ended)
            {
                this.audioclip.Play();
                this.ballindex = 2;
                Main_Game.balltype = this.ballindex;
                UnityEngine.PlayerPrefs.SetInt("ballselected", this.ballindex);
                this.currentball.animation.Stop("ball-selection-animation");
                this.Anim_Play();
            }

            if (this.hitInfo.transform.name == "ball-4" && touch.phase == UnityEngine.TouchPhase.Ended)
            {
                this.audioclip.Play();
                this.ballindex = 3;
                Main_Game.balltype = this.ballindex;
                UnityEngine.PlayerPrefs.SetInt("ballselected", this.ballindex);
                this.currentball.animation.Stop("ball-selection-animation");
                this.Anim_Play();
            }

            if (this.hitInfo.transform.name == "ball-5" && touch.phase == UnityEngine.TouchPhase.Ended)
            {
                this.audioclip.Play();
                this.ballindex = 4;
                Main_Game.balltype = this.ballindex;
                UnityEngine.PlayerPrefs.SetInt("ballselected", this.ballindex);
                this.currentball.animation.Stop("ball-selection-animation");
                this.Anim_Play();
            }

            if (this.hitInfo.transform.name == "ball-6" && touch.phase == UnityEngine.TouchPhase.Ended)
            {
                this.audioclip.Play();
                this.ballindex = 5;
                Main_Game.balltype = this.ballindex;
                UnityEngine.PlayerPrefs.SetInt("ballselected", this.ballindex);
                this.currentball.animation.Stop("ball-selection-animation");
                this.Anim_Play();
            }

            if (this.hitInfo.transform.name == "back-btn" && touch.phase == UnityEngine.TouchPhase.Ended)
            {
                this.audioclip.Play();
                // Scene 1 is the difficulty screen; Escape in Update leads to the same place.
                UnityEngine.Application.LoadLevel(1);
            }
        }
    }

    public virtual void Anim_Play()
    {
        // Reads the choice back from PlayerPrefs rather than taking it from the caller; GetInt
        // gives 0 when nothing was ever saved, so a first visit highlights ball-1.
        this.ballindex = UnityEngine.PlayerPrefs.GetInt("ballselected");
        System.Int32 selected = this.ballindex;
        // Values 0 to 5 map to ball-1 to ball-6; for example 3 finds ball-4.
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
                            // Any other stored value matches no box: currentball keeps its
                            // previous object, which on the call from Awake is null, and no
                            // animation starts.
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
        // Touches are handled only while at least one exists, since Touch_Listner reads
        // GetTouch(0).
        if (UnityEngine.Input.touchCount > 0)
        {
            this.Touch_Listner();
        }

        // GetKeyUp is true only on the frame the key is released, so one press loads the scene
        // once.
        if (UnityEngine.Input.GetKeyUp(UnityEngine.KeyCode.Escape))
        {
            UnityEngine.Application.LoadLevel(1);
        }
    }
}
