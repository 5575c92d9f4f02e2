/*
 * Attached to the player car, it reports events to the scene's GamePlay: after a one-second delay,
 * lastPosition triggers store a respawn pose, and harder hits cost life.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class CarGameplay : MonoBehaviour {

	private  GamePlay gamePlay;
	private bool gamestart;
	
	private void Start () {
		
		gamestart=false;
		gamePlay = (GamePlay) FindObjectOfType(typeof(GamePlay));
		StartCoroutine(Enemy());
		
	}

	
	private void OnTriggerEnter (Collider collider) {
		
		if(collider.gameObject.tag=="lastPosition" && gamestart){
			
			Debug.Log(collider.gameObject.tag);
		gamePlay.lastPostionObject=collider.gameObject;
		gamePlay.newPostion=transform.position;
		gamePlay.newRotaion=transform.eulerAngles;
		}
			}
	
	 void OnTriggerExit(Collider collider)
	 {
	 }
	
	 private void OnCollisionEnter(Collision collision)
	 {
		if(GamePlay.GameStart){
			// Very soft contacts and hits on jumper, bus or road objects are ignored; other hits
			// pass their impact speed to collisioneffect.
			if(collision.relativeVelocity.magnitude>0.1f && collision.gameObject.tag!="jumper" && collision.gameObject.tag!="bus" && collision.gameObject.tag!="road")
			{
			StartCoroutine(gamePlay.collisioneffect(collision.relativeVelocity.magnitude));

			Debug.Log(collision.gameObject.name);
		Handheld.Vibrate();
			}
		}

	 }

	public IEnumerator Enemy()
	{

		yield return new WaitForSeconds(1f);                   
		gamestart=true;
	} 


 }	
