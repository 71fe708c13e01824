/*
 * Moves this object one unit per frame along world z or x for each held w, s, d or a key and turns
 * it to face that way, with no scaling by frame time. Anything it touches that is tagged Enemy
 * takes 10 damage through that object's Enemy component.
 */
using UnityEngine;
//simple controller as edward moves the damaging swords leave a spinning path.
//they damage the enemies they touch.
public class Dancing_Swords : MonoBehaviour {
	
	// Use this for initialization
	void Start ()
    {
        
	}
	
	// Update is called once per frame
	void Update () {

	    if (Input.GetKey("w"))
        {

            Vector3 position = transform.position;
            transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 0));
            position.z = position.z + 1;
            transform.position = position;
        }

        if (Input.GetKey("s"))
        {

            Vector3 position = transform.position;
            position.z = position.z - 1;
            transform.position = position;
            // Keys are checked in a fixed order, so holding w and d moves one unit on both axes,
            // and the facing set by the last held key wins (here, d gives yaw 90).
            transform.localRotation = Quaternion.Euler(new Vector3(0, 180, 0));
        }

        if (Input.GetKey("d"))
        {
            Vector3 position = transform.position;
            position.x = position.x + 1;
            transform.position = position;
            transform.localRotation = Quaternion.Euler(new Vector3(0, 90, 0));
        }

        if (Input.GetKey("a"))
        {
            Vector3 position = transform.position;
            position.x = position.x - 1;
            transform.position = position;
            transform.localRotation = Quaternion.Euler(new Vector3(0, 270, 0));
        }
	}

    void OnCollisionEnter(Collision col)
    {
        if(col.gameObject.tag.Equals ("Enemy"))
        {
            // GetComponent<Enemy> also finds subclasses, so overrides such as Bulb's takedamage
            // run here.
            Enemy e = col.gameObject.GetComponent<Enemy>();
            e.takedamage(10);
        }
    }



}
