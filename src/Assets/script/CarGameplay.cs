using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class CarGameplay : MonoBehaviour {

	private  GamePlay player_State;
	private bool gamestart;
	
	private void Start () {
		
		gamestart=false;
		player_State = (GamePlay) FindObjectOfType(typeof(GamePlay));
		StartCoroutine(Enemy());
		
	}

	
	private void OnTriggerEnter (Collider collider) {
		
		if(collider.gameObject.tag=="lastPosition" && gamestart){
			
			Debug.Log(collider.gameObject.tag);
		player_State.lastPostionObject=collider.gameObject;
		player_State.newPostion=transform.position;
		player_State.newRotaion=transform.eulerAngles;
		}
			}
	
	 void OnTriggerExit(Collider collider)
	 {
	 }
	
	 private void OnCollisionEnter(Collision collision)
	 {
		if(GamePlay.GameStart){
			if(collision.relativeVelocity.magnitude>0.1f && collision.gameObject.tag!="jumper" && collision.gameObject.tag!="bus" && collision.gameObject.tag!="road")
			{
			StartCoroutine(player_State.collisioneffect(collision.relativeVelocity.magnitude));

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
