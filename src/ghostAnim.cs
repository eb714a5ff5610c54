using UnityEngine;

/*
	GhostAnim.cs
	Vertejimai del animu.
*/
	public class ghostAnim : MonoBehaviour 
	{
    /// <summary>
    /// These are static, so every animated ghost reads the same heading. It is the one written by
    /// whichever mover ran last in the step.
    /// </summary>
    public static float dir1;
    public static float dir2;

    void FixedUpdate()
	{
    // Animation handling

    GetComponent<Animator>().SetFloat("DirX", dir1);
    // The Animator must define float parameters named exactly "DirX" and "DirY".
    GetComponent<Animator>().SetFloat("DirY", dir2);

    }
	}
