/*
 * Slides the body toward waypoint by speed units each frame until it arrives; GhostDestroy enables
 * it after a ghost is eaten.
 */
using UnityEngine;

public class Respawn : MonoBehaviour {

    public Transform waypoint;
    public float speed = 0.1f;
   
    void Update()
    {
        if (transform.position != waypoint.position)
        {
            
            Vector2 p = Vector2.MoveTowards(transform.position, waypoint.position, speed);
            GetComponent<Rigidbody2D>().MovePosition(p);
        }      
    }
}
