using UnityEngine;

/*
	GhostAnim.cs
	Vertejimai del animu.
*/
	public class ghostAnim : MonoBehaviour 
	{
    /// <summary>
    /// This ghost's heading, written by its mover.
    /// </summary>
    public float dir1;
    public float dir2;

    void FixedUpdate()
	{
    // Animation handling

    GetComponent<Animator>().SetFloat("DirX", dir1);
    // The Animator must define float parameters named exactly "DirX" and "DirY".
    GetComponent<Animator>().SetFloat("DirY", dir2);

    }
	}
