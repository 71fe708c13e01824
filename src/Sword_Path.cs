/*
 * Moves a sword hitbox along two legs and destroys it 0.3 seconds after it starts. For the first
 * 0.15 seconds it heads toward Sword_HitPathB, then toward Sword_HitPathC. Touching an object
 * tagged Enemy deals 10 damage through that object's Enemy component.
 */
using UnityEngine;

public class Sword_Path : MonoBehaviour {
	
	public float Lifetime;
	public Object Sword_Hitbox;
	
	
	public GameObject go;
	public GameObject cont;
	public float mySpeed = .0001f;
	
	
	
	// Use this for initialization
	void Start () 
	{
		
		go = GameObject.Find("Sword_HitPathB");
		cont = GameObject.Find("Sword_HitPathC");
	}
	
	// Update is called once per frame
	void Update () 
	{
		Lifetime+= Time.deltaTime;
		if (Lifetime>= 300*.001)
		{
			Destroy(gameObject);
		}
		if (Lifetime>= 150*.001)
		{
			Sword_PathB();
		}
		else
		{
			Sword_PathA();
		}
		
		
	}
	
	private void Sword_PathA()
	{
		Vector3 current = transform.position;
		Vector3 destination = go.transform.position;
		
		Vector3 dir = destination - current;
		dir = dir.normalized;
		// Each frame moves a fixed mySpeed units that Time.deltaTime does not scale, so the
		// distance covered depends on frame rate.
		dir *= mySpeed;
		
		transform.position += dir;
		
		
	}
	private void Sword_PathB()
	{
		Vector3 current = transform.position;
		Vector3 destination = cont.transform.position;
		
		Vector3 dir = destination - current;
		dir = dir.normalized;
		dir *= mySpeed;
		
		transform.position += dir;
		
		
	}
	private void OnCollisionEnter(Collision col)
	{
		if(col.gameObject.tag.Equals("Enemy"))
		{
			Enemy target = col.gameObject.GetComponent<Enemy>();
			target.takedamage(10);
		}
	}
}
