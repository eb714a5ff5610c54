/*
 * Grid movement: the body glides toward dest by speed units per physics step. Only once it sits
 * exactly on dest are the arrow keys read to pick the next cell one unit away.
 */
using UnityEngine;

public class PackmanMove : MonoBehaviour {

    public float speed = 0.4f;
    Vector2 dest = Vector2.zero;

	void Start ()
    {
        dest = transform.position;
	}
	
    void FixedUpdate()
    {
        Vector2 p = Vector2.MoveTowards(transform.position, dest, speed);
        GetComponent<Rigidbody2D>().MovePosition(p);

        // If several arrows are held, the later checks win, so left overrides down, right and up.
        if ((Vector2)transform.position == dest)
        {
            if (Input.GetKey(KeyCode.UpArrow) && valid(Vector2.up))
            {
                dest = (Vector2)transform.position + Vector2.up;
            }
            if (Input.GetKey(KeyCode.RightArrow) && valid(Vector2.right))
            {
                dest = (Vector2)transform.position + Vector2.right;
            }
            if (Input.GetKey(KeyCode.DownArrow) && valid(-Vector2.up))
            {
                dest = (Vector2)transform.position - Vector2.up;
            }
            if (Input.GetKey(KeyCode.LeftArrow) && valid(-Vector2.right))
            {
                dest = (Vector2)transform.position - Vector2.right;
            }
        }

        Vector2 dir = dest - (Vector2)transform.position;
        GetComponent<Animator>().SetFloat("DirX", dir.x);
        GetComponent<Animator>().SetFloat("DirY", dir.y);
        
    }

    bool valid(Vector2 dir)
    {
        Vector2 pos = transform.position; 
        // The line is cast from the target cell back to here, so the first collider hit is our own
        // only when nothing blocks; at (3,5) going up, a wall at (3,6) is hit first.
        RaycastHit2D hit = Physics2D.Linecast(pos + dir, pos);
        return hit.collider == GetComponent<Collider2D>();
    }
}
