/*
 * Drives the player: it snaps to the ground, moves from the input axes, swings a sword hitbox on
 * Fire1, draws a health bar above the head and ends the game when health runs out. A static
 * instance is set in Awake, so other scripts reach it through Instance. Each unpaused Update ticks
 * the attack cooldown. When the cooldown has run out, Fire1 starts an attack and any other frame
 * runs UpdateMovement. While the cooldown is still above zero, the Attacking animator flag stays
 * on and the player cannot move.
 */
using UnityEngine;
using System;
//the overarching controller of Ed the user/swordsmen and has the ability to dettach and attach specific swords and weapons to make for 
//a more central/singular script rather that it being flung out in all directions and have cross code could make for a shock at runtime.
public class Edward : MonoBehaviour {


    /// <summary>
    /// Found among the children in Start; Update and UpdateMovement set its Attacking and Movement
    /// bools.
    /// </summary>
    protected Animator anim;
    /// <summary>
    /// Counts down every unpaused frame and can go negative; input is read only once it is zero or
    /// below, and an attack sets it to 0.6.
    /// </summary>
    public float Attackcooldown;

    public AudioClip EdwardAttack;

    public AudioClip EdwardWalk;
    /// <summary>
    /// Assigned in Awake, which runs before any Start, so other scripts can use Instance from their
    /// own Start.
    /// </summary>
    private static Edward instance;
    public bool IsDead;
    /// <summary>
    /// The child named Model; its position follows this object every unpaused frame, and its
    /// rotation follows only on movement frames.
    /// </summary>
    protected GameObject myModel;
    public GameObject PrfSword_Hitbox;

    public GameObject Sword_HitPath1;

    public GameObject SwordHitBox;
    public float windup;
    public float AnimationThreshold = 0.5f;
    public float Health = 100f;
    public float HealthMax = 100f;
    public float Speed = 0.6f;

    public int LeafDamage = 10;
    protected Texture2D BarBack;
    protected Texture2D BarFill;

    void Awake()
    {
        instance = this;
    }

    //Health bar controller////
    public static Texture2D CreateTexture(Color myColor)
    {
        // A 1x1 texture with Repeat wrap fills the whole rectangle it is drawn into with one flat
        // colour; Apply uploads the pixel.
        Texture2D result = new Texture2D(1, 1, TextureFormat.ARGB32, false);
        result.wrapMode = TextureWrapMode.Repeat;
        result.SetPixel(0, 0, myColor);
        result.Apply();
        return result;
    }

    //angles needed for getting the angle of a float variable for health and bar movment
    public static float Get2DAngleFromVectors(Vector3 vOrigin, Vector3 vDest)
    {
        // Atan2 returns -180 to 180 degrees, and negatives are shifted to give 0 to 360; a target
        // straight below gives -90, which becomes 270.
        float Angle = Mathf.Atan2(vDest.y - vOrigin.y, vDest.x - vOrigin.x) * 180 / Mathf.PI;

        if(Angle < 0)
        {
            Angle += 360;
        }
        return Angle;
    }

    void OnGUI()
    {
        if (GuiManager.Instance.Paused == false)
        {
            float bar_thickness = 0.08f;
            Vector3 bar_offset = new Vector3(0.0f, 1.2f, 0.0f);

            // Screen points count y from the bottom, while GUI rectangles count it from the top,
            // hence the flip.
            Vector3 bar_pos = Camera.main.WorldToScreenPoint(transform.position + bar_offset);
            bar_pos.y = Screen.height - bar_pos.y;

            // Centred on the head point; on a 1000x800 screen the bar is 80 wide and 6.4 tall.
            Rect bar_back_rect = new Rect(
                bar_pos.x - Screen.width * bar_thickness / 2,
                bar_pos.y - Screen.height * bar_thickness * 0.1f / 2,
                Screen.width * bar_thickness,
                Screen.height * bar_thickness * 0.1f);
            Rect bar_rect = bar_back_rect;

            // At Health 50 of 100, the red fill is 40 of the 80 pixels.
            bar_rect.width = bar_back_rect.width * (Health / HealthMax);

            GUI.DrawTexture(bar_back_rect, BarBack);
            GUI.DrawTexture(bar_rect, BarFill);
        }
    }

    //player character projection
    public static Vector2 Project2DVectorAngle(Vector2 vOrigin, float fAngle, float fDistance)
    {
        Vector2 result = vOrigin;
        result.x += Mathf.Cos(fAngle * Mathf.PI / 180) * fDistance;
        result.y += Mathf.Sin(fAngle * Mathf.PI / 180) * fDistance;
        return result;
    }

    public static Vector2 RoundControls(Vector2 vDest)
    {
        // This turns any direction into unit length through its angle: (3,4) gives about 53.13
        // degrees and then (0.6,0.8). A zero vector gives angle 0 and then (1,0).
        float Angle = Get2DAngleFromVectors(Vector2.zero, vDest);
        return Edward.Project2DVectorAngle(Vector2.zero, Angle, 1.0f);
        
    }

    public static Vector3 RoundControls(Vector3 vDest)
    {
        // The ground plane x,z is treated as 2D x,y, and the result's height is always 0.
        Vector2 groundDirection = new Vector2(vDest.x, vDest.z);
        groundDirection = Edward.RoundControls(groundDirection);
        return new Vector3(groundDirection.x, 0, groundDirection.y);
    }
	// Use this for initialization
	void Start ()
    {
        anim = GetComponentInChildren<Animator>();
        myModel = transform.FindChild("Model").gameObject;
        // GuiManager.Instance must already exist when Start runs.
        LeafDamage = GuiManager.Instance.LeafDamageAlter;
        BarBack = CreateTexture(Color.black);
        BarFill = CreateTexture(Color.red);
	}

    //main damage controller for when getting inflated and monitoring the health from 
    //enemy damage types and designations.
    public void TakeDamage(int damage)
    {
        // Negative damage heals, and the clamp below caps it: 95 with -10 gives 100.
        Health -= damage;
        // IsDead makes the game-over switch happen only once; later hits are still subtracted.
        if(Health <= 0 && IsDead == false)
        {
            IsDead = true;
            Health = 0;
            GuiManager.Instance.iMenuState = GuiManager.GAME_OVER;
            GuiManager.Instance.MusicPlay = false;
            
        }
        if(Health > HealthMax)
        {
            Health = HealthMax;
        }
    }
	
    //sees if ed is touching the ground and adjusts his posistion accordingly along with the prusie
    //and sword object.
	private void Touchground()
    {
        // Starting one unit above the pivot lets the ray still hit ground that the pivot has sunk
        // slightly into.
        Ray downwardsRay = new Ray(transform.position + Vector3.up, Vector3.down);
        RaycastHit hit = new RaycastHit();


        if (Physics.Raycast(downwardsRay, out hit))
        {
            if (hit.collider.gameObject.tag.Equals("Ground") && hit.distance > 1.5f)
            {
                // This settles the pivot one unit above the ground. A hit 5 below the ray start
                // moves the player down 3, so the next ray measures 2. Hits nearer than 1.5 are
                // left alone.
                transform.localPosition -= new Vector3(0, (hit.distance - 2), 0);
            }
        }
    }
	// Update is called once per frame
	void Update ()
    {
        if (GuiManager.Instance.Paused == false)
        {
            Touchground();

            Attackcooldown -= Time.deltaTime;

            myModel.transform.position = transform.position;

            windup += Time.deltaTime;

            // Inside the cooldown, the else branch only holds the Attacking animation.
            if (Attackcooldown <= 0)
            {
                anim.SetBool("Attacking", false);

            if (Input.GetButtonDown("Fire1"))
            {
                print("Attack");

                //sound for attack
                audio.clip = EdwardAttack;
                audio.loop = false;
                audio.Play();
                audio.volume = GuiManager.Instance.SoundVolume;
                //atk1 sprite and the like
                windup = 0;

                if (windup <= 0.2)
                {

                        // The hitbox is parented to the player so it moves with him during the
                        // swing.
                        SwordHitBox = Instantiate(PrfSword_Hitbox, Sword_HitPath1.transform.position, Sword_HitPath1.transform.rotation) as GameObject;
                    SwordHitBox.transform.parent = transform;
                    Attackcooldown = .6f;

                    windup = 0;
                }
            }

            else
            {
                myModel.transform.rotation = transform.rotation;
                    UpdateMovement();
            }

        }
        
            else
            {
                //so the attack animation stays persistant throughout the length of the attakc and doesnt have an issue with the swing down movment
                //of the edwards weapon.
                anim.SetBool("Attacking", true);
            }
        }
	}

    protected void UpdateMovement()
    {
        Vector3 directionvector = new Vector3(0, 0, 0);
        directionvector.x = Input.GetAxis("Horizontal");
        directionvector.z = Input.GetAxis("Vertical");
        if (directionvector.x > AnimationThreshold || directionvector.z > AnimationThreshold ||
          directionvector.x > -AnimationThreshold || directionvector.z > -AnimationThreshold)
        {

            anim.SetBool("Movement", true);
        } 
         


        // Only when none of the eight movement keys is held is Movement cleared and P or Return
        // read, so pausing needs the player to stand still.
        if (!(Input.GetKey(KeyCode.W)))
        {
            if (!(Input.GetKey(KeyCode.UpArrow)))
            {
                if (!(Input.GetKey(KeyCode.A)))
                {
                    if (!(Input.GetKey(KeyCode.LeftArrow)))
                    {
                        if (!(Input.GetKey(KeyCode.S)))
                        {
                            if (!(Input.GetKey(KeyCode.DownArrow)))
                            {
                                if (!(Input.GetKey(KeyCode.D)))
                                {
                                    if (!(Input.GetKey(KeyCode.RightArrow)))
                                    {


                                        anim.SetBool("Movement", false);

                                        if ((Input.GetKeyDown(KeyCode.P)) || (Input.GetKeyDown(KeyCode.Return)))
                                        {
                                            GuiManager.Instance.iMenuState = GuiManager.MENU_PAUSE;
                                        }

                                        // The axes were already read into directionvector, so this
                                        // reset does not cancel the move below.
                                        Input.ResetInputAxes();

                                    }
                                }
                            }
                        }
                    }
                }
            }
        }


        if (directionvector.x != 0 || directionvector.z != 0)

        {
            
            // x is negated and 270 added so that yaw matches the key: right (1,0) gives 180+270,
            // which is yaw 90, and up (0,1) gives 360, which is yaw 0.
            float Angle = Get2DAngleFromVectors(Vector2.zero, new Vector3(directionvector.x * -1, directionvector.z, 0));
            transform.rotation = Quaternion.Euler(new Vector3(0.0f, Angle + 270, 0.0f));
             
            // The input is not normalised, so full diagonal input moves about 1.41 times as far
            // per frame as a single axis.
            directionvector *= Speed;

            transform.position += directionvector;
        }
    }

    public static Edward Instance
    {
        get
        {
            return instance;
        }
    }
}
