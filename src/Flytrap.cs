using UnityEngine;

//very basic enemy put into pillar one, they preform no attack and merely block movment.
//their script has much in common with the aphid enemy  controller but runs its own movment
//and update methods also as well as no damage attack action and has near identical death controlls based
//on score as every enemy kill be it boss or basic unit benefits the players score.


public class Flytrap : Enemy
{
    // Use this for initialization
    void Start()
    {
        Health = 50f;
        RunStart();
    }

    public override void Death()
    {
        // Counts toward the pillar event before the object is destroyed.
        FourPillarsEvent.Instance.FlyTrapKills++;
        base.Death();
    }

    protected override void RunUpdate()
    {
        Touchground();
        base.RunUpdate();
    }



    private void Touchground()
    {
        Ray downwardsRay = new Ray(transform.position + Vector3.up, -Vector3.up);
        RaycastHit hit = new RaycastHit();

        if (Physics.Raycast(downwardsRay, out hit))
        {
            if (hit.collider.gameObject.tag.Equals("Ground") && hit.distance > 1.5f)
            {
                // Holds the flytrap 3 units above the ground, one higher than the aphid.
                transform.localPosition -= new Vector3(0, (hit.distance - 3), 0);
            }
        }
    }
}
