/*
 * Counts how many times a collider tagged red, blue, yellow or purple has entered this object's
 * trigger, keeping one count per colour. On each of the first four entries for a colour, it
 * switches on the next movement stage for that colour's three linked objects. The first object of
 * each trio is made visible and collidable, while the second and third keep their sprites off.
 * Respawn is switched off on all three. Objects are only shown or hidden, never destroyed, and the
 * counts are never reset in this class.
 */
using UnityEngine;

/*
	GhostBirth.cs
	Scenoje sukuriami keli enemies, kurie del settings judes nuo vieno taskio pry kito.
	Namu darbu kontekste.
*/

public class ghostBirth : MonoBehaviour 
{
	//purkiausint 4 identiski prefabai susideda is trijų dalių ir tokiu budu kuriamas vienas enemy.

	private int redRevivals;
	/// <summary>
	/// These hold the entry counts for the other three colours and, like redRevivals, start at
	/// zero. Each count picks which ghostMove stage its colour receives next.
	/// </summary>
	private int blueRevivals;
	private int yellowRevivals;
	private int purpleRevivals;
	/// <summary>
	/// These are the main object of each colour, the only one given a visible sprite and an enabled
	/// CircleCollider2D. Every slot must be assigned and carry the components used below. Otherwise
	/// GetComponent returns null and setting enabled throws a NullReferenceException.
	/// </summary>
	public GameObject red;
	public GameObject blue;
	public GameObject yellow;
	public GameObject purple;
	/// <summary>
	/// The second and third objects of each trio get the same mover stage as the main one, but
	/// their SpriteRenderer is turned off at every stage.
	/// </summary>
	public GameObject red2;
	public GameObject blue2;
	public GameObject yellow2;
	public GameObject purple2;
	public GameObject red3;
	public GameObject blue3;
	public GameObject yellow3;
	public GameObject purple3;
	
	
		//Jie ima judeti kai mes palieciame kolaiderius ant scenos, tada konteris (redRevivals ir kt.) padidėja ir ispildomi konteriu if'ai. Jei tik viena trigeris buvo palieistas, tinka if atveju redRevivals = 1, per du kai palietimai - redRevivals = 2, o jei keturi trigeriai palieisti, tada ispildoma viskas, kas yra if = 4 atveju. Objektai nesunaikinami pro zaidimo vyksma, o tik pasidaro nematomi.
	void OnTriggerEnter2D(Collider2D other)
	{	


		// Unity calls this when another 2D collider enters this object's trigger. The entering
		// collider's tag chooses the colour. A tag matching none of the four strings changes
		// nothing.
		if(other.CompareTag("red"))
		{
			// The count is raised before the checks, so the first red touch gives 1 and enables
			// ghostMove1. For example, a third red touch takes the count from 2 to 3 and reaches
			// only the ghostMove3 branch.
			redRevivals = redRevivals + 1;
			if(redRevivals == 1)
			{
			// The mover is enabled on all three objects, so each one starts following its own
			// waypoint list in the same physics step.
			red.GetComponent<ghostMove1>().enabled = true;
			red2.GetComponent<ghostMove1>().enabled = true;
			red3.GetComponent<ghostMove1>().enabled = true;
			// Only the main object is shown; red2 and red3 move while staying invisible.
			red.GetComponent<SpriteRenderer>().enabled = true;
			red2.GetComponent<SpriteRenderer>().enabled = false;
			red3.GetComponent<SpriteRenderer>().enabled = false;
			// Only the main object's CircleCollider2D is touched, so red2 and red3 keep whatever
			// collider state they already had.
			red.GetComponent<CircleCollider2D>().enabled = true;
			// Respawn is switched off on all three objects at every stage, and nothing in this
			// class switches it back on.
			red.GetComponent<Respawn>().enabled = false;
			red2.GetComponent<Respawn>().enabled = false;
			red3.GetComponent<Respawn>().enabled = false;
			}
			// The second red touch repeats the sprite, collider and Respawn settings of the first
			// stage and adds ghostMove2 on the same three objects.
			if(redRevivals == 2)
			{
			red.GetComponent<ghostMove2>().enabled = true;
			red2.GetComponent<ghostMove2>().enabled = true;
			red3.GetComponent<ghostMove2>().enabled = true;
			red.GetComponent<SpriteRenderer>().enabled = true;
			red2.GetComponent<SpriteRenderer>().enabled = false;
			red3.GetComponent<SpriteRenderer>().enabled = false;
			red.GetComponent<CircleCollider2D>().enabled = true;
			red.GetComponent<Respawn>().enabled = false;
			red2.GetComponent<Respawn>().enabled = false;
			red3.GetComponent<Respawn>().enabled = false;
			}
			// On the third red touch, ghostMove3 is switched on for red, red2 and red3, with the
			// same visibility and Respawn settings as the earlier stages.
			if(redRevivals == 3)
			{
			red.GetComponent<ghostMove3>().enabled = true;
			red2.GetComponent<ghostMove3>().enabled = true;
			red3.GetComponent<ghostMove3>().enabled = true;
			red.GetComponent<SpriteRenderer>().enabled = true;
			red2.GetComponent<SpriteRenderer>().enabled = false;
			red3.GetComponent<SpriteRenderer>().enabled = false;
			red.GetComponent<CircleCollider2D>().enabled = true;
			red.GetComponent<Respawn>().enabled = false;
			red2.GetComponent<Respawn>().enabled = false;
			red3.GetComponent<Respawn>().enabled = false;
			}
			// The fourth touch is the last stage. A fifth or later red touch still raises the
			// count but matches no branch, so nothing changes.
			if(redRevivals == 4)
			{
			red.GetComponent<ghostMove4>().enabled = true;
			red2.GetComponent<ghostMove4>().enabled = true;
			red3.GetComponent<ghostMove4>().enabled = true;
			red.GetComponent<SpriteRenderer>().enabled = true;
			red2.GetComponent<SpriteRenderer>().enabled = false;
			red3.GetComponent<SpriteRenderer>().enabled = false;
			red.GetComponent<CircleCollider2D>().enabled = true;
			red.GetComponent<Respawn>().enabled = false;
			red2.GetComponent<Respawn>().enabled = false;
			red3.GetComponent<Respawn>().enabled = false;
			}
		}

		// Blue follows the same four stages as red, using its own count and objects. For example,
		// two red touches and one blue touch leave red at stage 2 and blue at stage 1.
		if(other.CompareTag("blue"))
		{
			blueRevivals = blueRevivals + 1;
			if(blueRevivals == 1)
			{
			blue.GetComponent<ghostMove1>().enabled = true;
			blue2.GetComponent<ghostMove1>().enabled = true;
			blue3.GetComponent<ghostMove1>().enabled = true;
			blue.GetComponent<SpriteRenderer>().enabled = true;
			blue2.GetComponent<SpriteRenderer>().enabled = false;
			blue3.GetComponent<SpriteRenderer>().enabled = false;
			blue.GetComponent<CircleCollider2D>().enabled = true;
			blue.GetComponent<Respawn>().enabled = false;
			blue2.GetComponent<Respawn>().enabled = false;
			blue3.GetComponent<Respawn>().enabled = false;
			}
			if(blueRevivals == 2)
			{
			blue.GetComponent<ghostMove2>().enabled = true;
			blue2.GetComponent<ghostMove2>().enabled = true;
			blue3.GetComponent<ghostMove2>().enabled = true;
			blue.GetComponent<SpriteRenderer>().enabled = true;
			blue2.GetComponent<SpriteRenderer>().enabled = false;
			blue3.GetComponent<SpriteRenderer>().enabled = false;
			blue.GetComponent<CircleCollider2D>().enabled = true;
			blue.GetComponent<Respawn>().enabled = false;
			blue2.GetComponent<Respawn>().enabled = false;
			blue3.GetComponent<Respawn>().enabled = false;
			}
			if(blueRevivals == 3)
			{
			blue.GetComponent<ghostMove3>().enabled = true;
			blue2.GetComponent<ghostMove3>().enabled = true;
			blue3.GetComponent<ghostMove3>().enabled = true;
			blue.GetComponent<SpriteRenderer>().enabled = true;
			blue2.GetComponent<SpriteRenderer>().enabled = false;
			blue3.GetComponent<SpriteRenderer>().enabled = false;
			blue.GetComponent<CircleCollider2D>().enabled = true;
			blue.GetComponent<Respawn>().enabled = false;
			blue2.GetComponent<Respawn>().enabled = false;
			blue3.GetComponent<Respawn>().enabled = false;
			}
			// This is the last blue stage; further blue touches only raise blueRevivals.
			if(blueRevivals == 4)
			{
			blue.GetComponent<ghostMove4>().enabled = true;
			blue2.GetComponent<ghostMove4>().enabled = true;
			blue3.GetComponent<ghostMove4>().enabled = true;
			blue.GetComponent<SpriteRenderer>().enabled = true;
			blue2.GetComponent<SpriteRenderer>().enabled = false;
			blue3.GetComponent<SpriteRenderer>().enabled = false;
			blue.GetComponent<CircleCollider2D>().enabled = true;
			blue.GetComponent<Respawn>().enabled = false;
			blue2.GetComponent<Respawn>().enabled = false;
			blue3.GetComponent<Respawn>().enabled = false;
			}
		}

		// Yellow uses the same four-stage scheme, driven only by yellowRevivals, so touches of
		// other colours never advance it.
		if(other.CompareTag("yellow"))
		{
			yellowRevivals = yellowRevivals + 1;
			if(yellowRevivals == 1)
			{
			yellow.GetComponent<ghostMove1>().enabled = true;
			yellow2.GetComponent<ghostMove1>().enabled = true;
			yellow3.GetComponent<ghostMove1>().enabled = true;
			yellow.GetComponent<SpriteRenderer>().enabled = true;
			yellow2.GetComponent<SpriteRenderer>().enabled = false;
			yellow3.GetComponent<SpriteRenderer>().enabled = false;
			yellow.GetComponent<CircleCollider2D>().enabled = true;
			yellow.GetComponent<Respawn>().enabled = false;
			yellow2.GetComponent<Respawn>().enabled = false;
			yellow3.GetComponent<Respawn>().enabled = false;
			}
			if(yellowRevivals == 2)
			{
			yellow.GetComponent<ghostMove2>().enabled = true;
			yellow2.GetComponent<ghostMove2>().enabled = true;
			yellow3.GetComponent<ghostMove2>().enabled = true;
			yellow.GetComponent<SpriteRenderer>().enabled = true;
			yellow2.GetComponent<SpriteRenderer>().enabled = false;
			yellow3.GetComponent<SpriteRenderer>().enabled = false;
			yellow.GetComponent<CircleCollider2D>().enabled = true;
			yellow.GetComponent<Respawn>().enabled = false;
			yellow2.GetComponent<Respawn>().enabled = false;
			yellow3.GetComponent<Respawn>().enabled = false;
			}
			if(yellowRevivals == 3)
			{
			yellow.GetComponent<ghostMove3>().enabled = true;
			yellow2.GetComponent<ghostMove3>().enabled = true;
			yellow3.GetComponent<ghostMove3>().enabled = true;
			yellow.GetComponent<SpriteRenderer>().enabled = true;
			yellow2.GetComponent<SpriteRenderer>().enabled = false;
			yellow3.GetComponent<SpriteRenderer>().enabled = false;
			yellow.GetComponent<CircleCollider2D>().enabled = true;
			yellow.GetComponent<Respawn>().enabled = false;
			yellow2.GetComponent<Respawn>().enabled = false;
			yellow3.GetComponent<Respawn>().enabled = false;
			}
			// This is the final yellow stage; yellowRevivals values above 4 match no branch.
			if(yellowRevivals == 4)
			{
			yellow.GetComponent<ghostMove4>().enabled = true;
			yellow2.GetComponent<ghostMove4>().enabled = true;
			yellow3.GetComponent<ghostMove4>().enabled = true;
			yellow.GetComponent<SpriteRenderer>().enabled = true;
			yellow2.GetComponent<SpriteRenderer>().enabled = false;
			yellow3.GetComponent<SpriteRenderer>().enabled = false;
			yellow.GetComponent<CircleCollider2D>().enabled = true;
			yellow.GetComponent<Respawn>().enabled = false;
			yellow2.GetComponent<Respawn>().enabled = false;
			yellow3.GetComponent<Respawn>().enabled = false;
			}
		}

		// Purple follows the same four stages, counted only in purpleRevivals.
		if(other.CompareTag("purple"))
		{
			purpleRevivals = purpleRevivals + 1;
			if(purpleRevivals == 1)
			{
			purple.GetComponent<ghostMove1>().enabled = true;
			purple2.GetComponent<ghostMove1>().enabled = true;
			purple3.GetComponent<ghostMove1>().enabled = true;
			purple.GetComponent<SpriteRenderer>().enabled = true;
			purple2.GetComponent<SpriteRenderer>().enabled = false;
			purple3.GetComponent<SpriteRenderer>().enabled = false;
			purple.GetComponent<CircleCollider2D>().enabled = true;
			purple.GetComponent<Respawn>().enabled = false;
			purple2.GetComponent<Respawn>().enabled = false;
			purple3.GetComponent<Respawn>().enabled = false;
			}
			if(purpleRevivals == 2)
			{
			purple.GetComponent<ghostMove2>().enabled = true;
			purple2.GetComponent<ghostMove2>().enabled = true;
			purple3.GetComponent<ghostMove2>().enabled = true;
			purple.GetComponent<SpriteRenderer>().enabled = true;
			purple2.GetComponent<SpriteRenderer>().enabled = false;
			purple3.GetComponent<SpriteRenderer>().enabled = false;
			purple.GetComponent<CircleCollider2D>().enabled = true;
			purple.GetComponent<Respawn>().enabled = false;
			purple2.GetComponent<Respawn>().enabled = false;
			purple3.GetComponent<Respawn>().enabled = false;
			}
			if(purpleRevivals == 3)
			{
			purple.GetComponent<ghostMove3>().enabled = true;
			purple2.GetComponent<ghostMove3>().enabled = true;
			purple3.GetComponent<ghostMove3>().enabled = true;
			purple.GetComponent<SpriteRenderer>().enabled = true;
			purple2.GetComponent<SpriteRenderer>().enabled = false;
			purple3.GetComponent<SpriteRenderer>().enabled = false;
			purple.GetComponent<CircleCollider2D>().enabled = true;
			purple.GetComponent<Respawn>().enabled = false;
			purple2.GetComponent<Respawn>().enabled = false;
			purple3.GetComponent<Respawn>().enabled = false;
			}
			// This is the last purple stage; later purple touches leave every object as it is.
			if(purpleRevivals == 4)
			{
			purple.GetComponent<ghostMove4>().enabled = true;
			purple2.GetComponent<ghostMove4>().enabled = true;
			purple3.GetComponent<ghostMove4>().enabled = true;
			purple.GetComponent<SpriteRenderer>().enabled = true;
			purple2.GetComponent<SpriteRenderer>().enabled = false;
			purple3.GetComponent<SpriteRenderer>().enabled = false;
			purple.GetComponent<CircleCollider2D>().enabled = true;
			purple.GetComponent<Respawn>().enabled = false;
			purple2.GetComponent<Respawn>().enabled = false;
			purple3.GetComponent<Respawn>().enabled = false;
			}
		}
	
	}

}
