/*
 * Moves this object around a closed loop of waypoints, at most speed units per physics step toward
 * the current one. On arrival it moves on to the next, wrapping to the first, and passes the
 * remaining direction to ghostAnim.
 */
using UnityEngine;

/*
	GhostMove.cs
	Patefinding
*/
public class ghostMove : MonoBehaviour
{
    public Transform[] waypoints;
    int cur = 0;
    public float speed = 0.3f;
	public static int labas;

    void FixedUpdate()
    {

        if (transform.position != waypoints[cur].position)
        {
            Vector2 p = Vector2.MoveTowards(transform.position,
                                               waypoints[cur].position,
                                               speed);
            GetComponent<Rigidbody2D>().MovePosition(p);
        }
        else cur = (cur + 1) % waypoints.Length;

        // animacijos

        Vector2 dir = waypoints[cur].position - transform.position;
        GetComponent<ghostAnim>().dir1 = dir.x;
        GetComponent<ghostAnim>().dir2 = dir.y;
    }
}
