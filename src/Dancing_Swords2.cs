using UnityEngine;

//simple controller as edward moves the damaging swords leave a spinning path.
//they damage the enemies they touch.
public class Dancing_Swords2 : MonoBehaviour {

    protected GameObject Target;
    protected float mySpeed = 1;
	// Use this for initialization
	void Start ()
    {
        // Follows the object named "Dancing_swords", forming a chain behind it.
        Target = GameObject.Find("Dancing_swords");
	}
	
	// Update is called once per frame
	void Update () {
        movetohero();
	}

    //controller for the basic movment of the swords
    private void movetohero()
    {
        Vector3 direction = transform.position;
        Vector3 target = Target.transform.position;

        // Stays put within 8 units so it trails at a distance instead of stacking onto its leader.
        if (Vector3.Distance(direction, target) < 8)
        {
            return;
        }

        direction = target - direction;
        direction = direction.normalized;
        direction *= mySpeed;
        transform.position += direction;
    }

    void OnCollisionEnter(Collision col)
    {
        if (col.gameObject.tag.Equals("Enemy"))
        {
            Enemy e = col.gameObject.GetComponent<Enemy>();
            e.takedamage(10);
        }
    }
}
