//Overarching enemy class chainsed and controlled by more specific script in its module.
//takes damage from sword.
//its main functions is to periodically spawn the more basic Aphid enemies.

//bulbs have health adjustments
//bulbs use specialised death

using UnityEngine;

public class Bulb : Enemy
{



    /// <summary>
    /// Counts seconds toward the next aphid spawn and resets to zero after each one.
    /// </summary>
    public float SpawnTimer;
    public float SpawnThreshold = 6f;
    public int MaxHealth = 30;
    public GameObject BulbSpawnPoint;


    //kill count and spark object creation
    public override void Death()
    {
        
        StonePlatformEvent.Instance.BulbKills++;

        base.Death();
        Instantiate(Resources.Load("BulbSpark"), transform.position, transform.rotation);
        

    }
    protected override void RunUpdate()
    {
        // The base update still runs, but mySpeed is zero, so the bulb never moves toward the
        // hero.
        base.RunUpdate();


        SpawnTimer += Time.deltaTime;

        if (SpawnTimer >= SpawnThreshold)
        {
            print("aphid should spawn");
            audio.volume = GuiManager.Instance.SoundVolume;
            audio.Play();
            // BulbSpawnPoint must be assigned or the spawn fails.
            GameObject myPrefab = Resources.Load("Aphid") as GameObject;
            Instantiate(myPrefab, BulbSpawnPoint.transform.position, BulbSpawnPoint.transform.rotation);


            SpawnTimer = 0;
        }

    }
    // Use this for initialization
    void Start()
    {
        Health = MaxHealth;
        RunStart();
        mySpeed = 0;
        // The settings value replaces the inline 6 seconds.
        SpawnThreshold = GuiManager.Instance.BulbSpawnThreshold;
    }

    //slight difference that a hit spark is spawned whenever damage is taken.
    public override void takedamage(int damage)
    {
        Health -= damage;
        Instantiate(Resources.Load("BulbHitSpark"), transform.position, transform.rotation);
        // The hit spark appears on every hit, the death spark only when health reaches zero or
        // below.
        if (Health <= 0)
        {
            Death();
        }
    }
}
