/// <summary>
/// Moves one ball: each unpaused frame it pulls the rigidbody down unless it rests on something,
/// steers it sideways by the smoothed x tilt of the device, caps sideways and falling speed, and
/// keeps it between x of -7 and 7. While Main_Game.paused is set it pins the ball at the position
/// stored on the last unpaused frame. The ball is destroyed, and Main_Game.totalballs lowered, once
/// its y reaches 10.7. Collisions set isgrounded for solid objects, and two touching balls are
/// nudged 0.1 apart; a saved choice of 1 gives a slower ball.
/// </summary>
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
        this.position = UnityEngine.Vector3.zero;
        this.maxballvelocity = 14.0f;
        this.AccelerometerUpdateInterval = 1.0f / 60.0f;
        this.LowPassKernelWidthInSeconds = 0.1f;
        this.ballspeed = 200;
        // With a 1/60 s interval and a 0.1 s kernel the factor is 1/6: each call moves the
        // filtered x one sixth of the way toward the current tilt.
        this.LowPassFilterFactor = this.AccelerometerUpdateInterval / this.LowPassKernelWidthInSeconds;
        this.lowPassValue = UnityEngine.Vector3.zero;
    }

    public virtual UnityEngine.Vector3 LowPassFilterAccelerometer()
    {
        // Only x is filtered; y and z keep what Start copied from the first reading. For example,
        // starting at 0 with a tilt of 0.6, the value goes to 0.1, then about 0.183.
        this.lowPassValue.x = UnityEngine.Mathf.Lerp(this.lowPassValue.x, UnityEngine.Input.acceleration.x, this.LowPassFilterFactor);
        return this.lowPassValue;
    }

    public virtual void Add_Gravity()
    {
        float g = -9.81f;
        // The force scales with frame time: at speed 1000 and a 0.02 s frame it is -196.2 along y.
        float force = g * this.speed * UnityEngine.Time.deltaTime;
        this.rigidbody.AddForce(0f, force, 0f);
        // Falling speed is capped at 18, so a velocity.y of -20 is set back to -18.
        if (!(this.rigidbody.velocity.y > -18f))
        {
            UnityEngine.Vector3 velocity = this.rigidbody.velocity;
            velocity.y = -18;
            this.rigidbody.velocity = velocity;
        }
    }

    public virtual void Awake()
    {
        customball.ballposition = 0;
        // Choice 1, the second ball, is capped at 8 and steered with 100; every other value,
        // including none saved, uses 14 and 200.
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
        UnityEngine.Vector3 plane_acceleration = UnityEngine.Vector3.zero;
        if (Main_Game.paused)
        {
            // While paused the ball is held at the position stored on the last unpaused frame,
            // whatever the rigidbody does.
            this.transform.position = this.position;
        }

        if (!Main_Game.paused)
        {
            if (!this.isgrounded)
            {
                this.Add_Gravity();
            }

            this.position = this.transform.position;
            // The ball is removed once y reaches 10.7. Unity destroys the object only after this
            // Update, so the steps below still run for it this frame.
            if (!(this.transform.position.y < 10.7f))
            {
                Main_Game.totalballs--;
                UnityEngine.Object.Destroy(this.gameObject);
            }

            UnityEngine.Vector3 vector_acceleration = this.LowPassFilterAccelerometer();
            plane_acceleration.x = vector_acceleration.x;
            // Only x is non-zero, so this cuts a filtered x beyond ±1 back to ±1.
            if (!(plane_acceleration.sqrMagnitude <= 1))
            {
                plane_acceleration.Normalize();
            }

            plane_acceleration *= UnityEngine.Time.deltaTime;
            UnityEngine.Vector3 velocity = this.rigidbody.velocity;
            // For example, a filtered x of 0.6, a 0.02 s frame and ballspeed 200 add 2.4 to
            // velocity.x this frame.
            velocity.x = this.rigidbody.velocity.x + (plane_acceleration.x * this.ballspeed);
            this.rigidbody.velocity = velocity;
            // The two equal calls add twice the torque of one.
            this.rigidbody.AddTorque(0f, 0f, -plane_acceleration.x * this.ballspeed * 2);
            this.rigidbody.AddTorque(0f, 0f, -plane_acceleration.x * this.ballspeed * 2);
            if (!(this.rigidbody.velocity.x < this.maxballvelocity))
            {
                UnityEngine.Vector3 clampedVelocity = this.rigidbody.velocity;
                clampedVelocity.x = this.maxballvelocity;
                this.rigidbody.velocity = clampedVelocity;
            }

            if (!(this.rigidbody.velocity.x > -this.maxballvelocity))
            {
                UnityEngine.Vector3 clampedVelocity = this.rigidbody.velocity;
                clampedVelocity.x = -this.maxballvelocity;
                this.rigidbody.velocity = clampedVelocity;
            }

            // Reaching x 7 puts the ball back at 6, and reaching -7 puts it at -6, a unit inside
            // the row's ends at ±7.
            if (!(this.transform.position.x < 7))
            {
                UnityEngine.Vector3 clampedPosition = this.transform.position;
                clampedPosition.x = 6;
                this.transform.position = clampedPosition;
            }

            if (!(this.transform.position.x > -7))
            {
                UnityEngine.Vector3 clampedPosition = this.transform.position;
                clampedPosition.x = -6;
                this.transform.position = clampedPosition;
            }

            // ballposition is shared by all balls and holds the height of whichever ball updated
            // last; Awake resets it to 0.
            customball.ballposition = this.transform.position.y;
        }
    }

    public virtual void OnCollisionEnter(UnityEngine.Collision theCollision)
    {
        // Any contact counts as ground except the wall, coins, the four pickup clones and other
        // balls.
        if (theCollision.gameObject.name != "wall" && theCollision.gameObject.name != "Star Coins" && theCollision.gameObject.name != "kill(Clone)" && theCollision.gameObject.name != "fast(Clone)" && theCollision.gameObject.name != "bonusball(Clone)" && theCollision.gameObject.name != "slow(Clone)" && theCollision.gameObject.name != "ball")
        {
            this.isgrounded = true;
        }

        if (theCollision.gameObject.name == "ball")
        {
            // On contact with another ball: if the other moves right and lies to this ball's
            // right, this ball steps 0.1 left; if it moves left or not at all and lies to the
            // left, this ball steps 0.1 right.
            if (theCollision.gameObject.rigidbody.velocity.x > 0)
            {
                if (theCollision.gameObject.transform.position.x > this.transform.position.x)
                {
                    UnityEngine.Vector3 newPosition = this.transform.position;
                    newPosition.x -= 0.1f;
                    this.transform.position = newPosition;
                }
            }
            else
            {
                if (theCollision.gameObject.transform.position.x < this.transform.position.x)
                {
                    UnityEngine.Vector3 newPosition = this.transform.position;
                    newPosition.x += 0.1f;
                    this.transform.position = newPosition;
                }
            }

            // Vertically the higher of the two balls is moved down 0.1, this one or the other; at
            // equal heights neither moves.
            if (theCollision.gameObject.transform.position.y < this.transform.position.y)
            {
                UnityEngine.Vector3 newPosition = this.transform.position;
                newPosition.y -= 0.1f;
                this.transform.position = newPosition;
            }
            else
            {
                if (theCollision.gameObject.transform.position.y > this.transform.position.y)
                {
                    UnityEngine.Vector3 otherPosition = theCollision.gameObject.transform.position;
                    otherPosition.y -= 0.1f;
                    theCollision.gameObject.transform.position = otherPosition;
                }
            }
        }
    }

    public virtual void OnCollisionExit(UnityEngine.Collision theCollision)
    {
        // Leaving any contact but the wall clears isgrounded, even if the ball still touches
        // something else.
        if (theCollision.gameObject.name != "wall")
        {
            this.isgrounded = false;
        }
    }
}
