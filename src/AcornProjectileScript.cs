using UnityEngine;
//script holder for the acorn projectile's lifetime, projectile damage and particles.

public class AcornProjectileScript : MonoBehaviour
{
    public float LifeTime;
    public int AcornDamage = 10;

    public float MaxLifeTime = 15f;

    // Use this for initialization
    void Start () {
        // The projectile damage is read from the aphid damage setting, so both change together;
        // the field's inline value only holds until Start runs.
        AcornDamage = GuiManager.Instance.AphidDamageAlter;
        MaxLifeTime = GuiManager.Instance.AcornLifeTime;
	}

    // Update is called once per frame
    void Update () {
        LifeTime += Time.deltaTime;
        if (LifeTime >= (MaxLifeTime))
        {
            Destroy(gameObject);
        }
    }

    void OnCollisionEnter(Collision col)
    {
        //if it hits the hero
        if (col.gameObject.name.Equals("Edward"))
        {
            Destroy(gameObject);

            Edward.Instance.TakeDamage(AcornDamage);

            //particle
            Instantiate(Resources.Load("AcornExplosion"), transform.position, transform.rotation);
        }
    }

}
