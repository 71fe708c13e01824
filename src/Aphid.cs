using UnityEngine;

//the basic enemy, runs at the player and attempts to attack and does periodic attacks.
//the aphid destroys itself and counts towards its specific aphid kill holding boss class.

public class Aphid : Enemy {

    public AudioClip AphidAttack;
    public AudioClip AphidDeath;
    public GameObject AphidStrike;
    public AudioClip AphidWindup;
    public bool Lethal;
    public float Windup;

    public float WindupThreshold = 1;

    public int AphidDamage = 10;
    public float TimeBeforeDie;
    public bool bDying;

    //flow of the basic attack movment and puts the aphids strike "trail" object as the main object
    //to run the animation and particle effects.
    void ATKStrike()
    {
        Vector3 direction = transform.position;

        // The strike object's position sets the lunge direction, so it must sit ahead of the
        // aphid.
        Vector3 target = AphidStrike.transform.position;

        //animation control
        Instantiate(Resources.Load("AphidAssault"), transform.position, transform.rotation);

        mySpeed = 0.5f;
        direction = target - direction;
        direction = direction.normalized;
        // Moves a fixed 0.5 units per frame toward the strike point, not scaled by frame time.
        direction *= mySpeed;
        transform.position += direction;

    }

    //inits the aphid's actual object indicator and also as the main object for attack and particle effects
    void ATKWindup()
    {
        //strike indicator
        Instantiate(Resources.Load("AphidWindup"), transform.position, transform.rotation);
    }

    //when the aphid is closer to the player it will begin its first attack and
    //cueue up the proper methods
    protected override void AttackHero()
    {
        base.AttackHero();

        // The attack clip starts once, on the first strike frame.
        if (Windup >= WindupThreshold && !Lethal)
        {
            audio.clip = AphidAttack;
            audio.loop = false;
            audio.Play();

            audio.volume = GuiManager.Instance.SoundVolume;
        }
        // Windup climbs while attacking: below the threshold it only winds up, from the threshold
        // it lunges and is lethal.
        if (Windup >= WindupThreshold)
        {
            ATKStrike();
            Lethal = true;
        }
        else
        {
            ATKWindup();
        }

        //windup threshold is one greater than
        //the first threshold
        if(Windup >= (WindupThreshold + 1))
        {
            Windup = 0f;
            attacking = false;
            Lethal = false;
            mySpeed = 0.3f;
        }
        
    }
    public void DieNow()
    {
        // Each kill is counted on both level events, so both singletons must exist in any scene
        // that has aphids.
        FourPillarsEvent.Instance.AphidKills++;
        StonePlatformEvent.Instance.AphidKills++;
        //sound
        audio.clip = AphidDeath;
        audio.Play();
        audio.volume = GuiManager.Instance.SoundVolume;
        audio.loop = false;
        //particle
        Instantiate(Resources.Load("AphidSpark"), transform.position, transform.rotation);
        // Runs the base Death, which destroys the object, skipping this class's override so it
        // does not loop back into the delayed death.
        base.Death();
    }
    public override void Death()
    {
        // Guards against repeat hits restarting the knockback while the aphid is already dying.
        if (bDying)
        {
            return;
        }
        bDying = true;
        TimeBeforeDie = 0;
        // Knocks the aphid away from the hero; DieNow runs half a second later from RunUpdate.
        rigidbody.AddExplosionForce(400f, Edward.Instance.transform.position, 30f, 30f, ForceMode.Impulse);
        rigidbody.AddRelativeTorque(new Vector3(Random.value * 90f, Random.value * 90f, Random.value * 90f));
    }


    //controller for the basic movment for the aphid
    protected override void movetohero()
    {

        base.movetohero();
        transform.LookAt(Target.transform);
        
    }

    void OnCollisionEnter(Collision col)
    {
        if (bDying)
        {
            return;
        }
        if (col.gameObject.name.Equals("Edward") && Lethal == true)
        {
            Edward.Instance.TakeDamage(AphidDamage);
        }
    }

    protected override void RunUpdate()
    {
        if (bDying)
        {
            print("I should be dying now" + TimeBeforeDie);

            TimeBeforeDie += Time.deltaTime;
            rigidbody.constraints = RigidbodyConstraints.FreezeRotationX;
            rigidbody.constraints |= RigidbodyConstraints.FreezeRotationY;
            rigidbody.constraints |= RigidbodyConstraints.FreezeRotationZ;
            rigidbody.velocity -= new Vector3(0, 0.1f, 0);
            // After 0.5 seconds of dying the kill is counted and the object is removed.
            if (TimeBeforeDie >= 0.5)
            {
                DieNow();
            }

            return;
        }

        Touchground();
        base.RunUpdate();

        if (attacking)
        {
            // The windup clip starts once, as the windup begins.
            if (audio.clip != AphidWindup && !Lethal)
            {
                audio.clip = AphidWindup;
                audio.loop = false;
                audio.Play();
                audio.volume = GuiManager.Instance.SoundVolume;
            }
            AttackHero();

            // Windup only grows while attacking, and AttackHero clears attacking once the cycle
            // ends.
            Windup += Time.deltaTime;
        }
    }

    // Use this for initialization
    void Start()
    {
        Health = 10f;
        // Must come after Health is set and before StopDistance so the target is found before the
        // first update.
        RunStart();
        StopDistance = 8f;

        Instantiate(Resources.Load("AphidSpawn"), transform.position, transform.rotation);

        WindupThreshold = GuiManager.Instance.AphidWindupThreshold;

        AphidDamage = GuiManager.Instance.AphidDamageAlter;
    }

    private void Touchground()
    {
        if (bDying)
        {
            return;
        }
        Ray downwardsRay = new Ray(transform.position + Vector3.up, -Vector3.up);
        RaycastHit hit = new RaycastHit();

        if (Physics.Raycast(downwardsRay, out hit))
        {
            if (hit.collider.gameObject.tag.Equals("Ground") && hit.distance > 1.5f)
            {
                // Pulls the aphid down so it sits 2 units above the ground hit; a hit 3.5 away
                // moves it down 1.5.
                transform.localPosition -= new Vector3(0, (hit.distance - 2), 0);
            }
        }
    }
}
