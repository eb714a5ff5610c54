using UnityEngine;

/*
	GhostMove4.cs
	Tas pats kaip ir GhostMove.cs, tik pagal puslapyje atsiradusiu enemieso nr., veikia patefinding objektu kuriu prie save padaroms GhostMove"numeris"
*/
public class ghostMove4 : MonoBehaviour
{
    public Transform[] waypoints;
    int cur = 0;
    public float speed = 0.3f;

    void FixedUpdate()
    {

        // waypoints must hold at least one entry, or this indexing throws. The ghost's z must
        // equal the waypoint's z, because MoveTowards drops z and equality would never hold.
        if (transform.position != waypoints[cur].position)
        {
            Vector2 p = Vector2.MoveTowards(transform.position,
                                               waypoints[cur].position,
                                               speed);
            // speed is units per fixed step. At 0.3, a gap of 0.75 takes three steps: 0.3, 0.6,
            // then 0.75.
            GetComponent<Rigidbody2D>().MovePosition(p);
        }
        else cur = (cur + 1) % waypoints.Length;

        // animacijos

        Vector2 dir = waypoints[cur].position - transform.position;
        GetComponent<ghostAnim>().dir1 = dir.x;
        GetComponent<ghostAnim>().dir2 = dir.y;
    }
}
