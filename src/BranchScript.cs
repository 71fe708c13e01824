using UnityEngine;

///very same script controller as the acorn enemies but no particles nor sounds and the the movment tracks
//to main carrot enemy object giving the prusie assault effect.
public class BranchScript : MonoBehaviour
{

    public GameObject Carrot;
    public float LifeTime;
    public float mySpeed = 1;

    public float MaxLifeTime = 5f;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        Vector3 direction = transform.position;

        // Homes on the Carrot object every frame, so Carrot must be assigned before the first
        // Update.
        Vector3 target = Carrot.transform.position;


        direction = target - direction;
        direction = direction.normalized;
        // A fixed 1 unit per frame, not scaled by frame time.
        direction *= mySpeed;
        transform.position += direction;

        Vector3 lockRotation = transform.rotation.eulerAngles;

        // Keeps only the yaw so the branch stays tipped flat whatever it turns toward.
        lockRotation.x = 90;
        lockRotation.z = 0;
        transform.rotation = Quaternion.Euler(lockRotation);



        LifeTime += Time.deltaTime;

        if(LifeTime >= MaxLifeTime)
        {
            Destroy(gameObject);
        }
    }

    void OnCollisionEnter(Collision col)
    {
        if(col.gameObject.name.Equals ("Edward"))
        {
            // Fixed damage of 10, with no settings lookup like the acorn has.
            Edward e = col.gameObject.GetComponent<Edward>();
            e.TakeDamage(10);
            Destroy(gameObject);
        }
    }


}
