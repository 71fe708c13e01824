using UnityEngine;
//overarching enemy inherited class will have health adjustments from other overarching controllers with weapon types
//take diffrent amoutn sof damage types such as the sword or the prusie to ensure variance and organic design
public class Enemy : MonoBehaviour
{

    public bool attacking;
    public float Deathtime;
    public float Health = 10;
    protected float mySpeed = 0.3f;
    protected GameObject Target;
    public float StopDistance = 8f;


    protected virtual void AttackHero()
    {

    }

    public virtual void Death()
    {
        Destroy(gameObject);
    }

    //basic enemy movment of tall enemies.
    protected virtual void movetohero()
    {
        Vector3 direction = transform.position;
        Vector3 target = Target.transform.position;
        // Inside StopDistance the enemy stops moving and starts attacking; subclasses must clear
        // attacking themselves.
        if (Vector3.Distance(direction, target) > StopDistance)
        {
            direction = target - direction;
            direction = direction.normalized;
            direction *= mySpeed;
            transform.position += direction;
        }

        else
        {
            attacking = true;
        }
    }


    //finds the hero as the target and is split so subclasses like the bulb can run their own start
    protected virtual void RunStart()
    {
        // Needs an object named exactly "Edward" in the scene, or movetohero fails.
        Target = GameObject.Find("Edward");
    }

    protected virtual void RunUpdate()
    {

        if (attacking == false)
        {
            movetohero();
        }
    }

    void Start()
    {
        RunStart();
    }

    //Controller for taking damage 
    public virtual void takedamage(int damage)
    {

        Health -= damage;
        // Any hit that brings health to zero or below calls the overridable Death.
        if (Health <= 0)
        {
            Death();
        }

    }

    void Update()
    {
        // Pausing freezes every enemy, since subclasses put their logic in RunUpdate.
        if (GuiManager.Instance.Paused == false)
        {
            RunUpdate();

        }
    }
}
