using UnityEngine;

/// <summary>
/// A projectile that homes in on "Edward" at a fixed step each frame and removes itself after
/// MaxLifeTime seconds.
/// </summary>
public class LeafSeeker : MonoBehaviour 
{
	public GameObject Target;
	public float mySpeed = 0.3f;
	public float LifeTime;
	public float MaxLifeTime = 5;
	//this declares how much the damafe that the player is taking with respect to the alteration that the gui class is making on them
	public int LeafDamage = 10;

	// Use this for initialization
	void Start () 
	{
		Target = GameObject.Find("Edward");
		// Copied from GuiManager once, at spawn; later difficulty changes do not reach leaves
		// already in flight.
		LeafDamage = GuiManager.Instance.LeafDamageAlter;
		mySpeed = GuiManager.Instance.LeafSpeed;
	}
	
	// Update is called once per frame
	void Update () 
	{
		Vector3 vSeekerPos = this.transform.position;
		Vector3 vTargetPos = Target.transform.position;
		// The step is a fixed distance per frame, not scaled by deltaTime, so speed depends on
		// frame rate. At 0.3 and 60 fps a leaf moves 18 units a second.
		vSeekerPos = vTargetPos - vSeekerPos;
		vSeekerPos = vSeekerPos.normalized;
		vSeekerPos *= mySpeed;
		this.transform.position += vSeekerPos;
		
		LifeTime += Time.deltaTime;
		
		if(LifeTime >= MaxLifeTime)
		{
			Destroy(this.gameObject);
		}
	}
	
	void OnCollisionEnter(Collision col)
	{	
		if (col.gameObject.name.Equals("Edward"))
		{
			print("hit connected");
			Edward.Instance.TakeDamage(LeafDamage);
			Destroy(this.gameObject);
		}
	}
}
