/*
 * When a collider tagged trolly enters its trigger, hides both that object and this one.
 */
using UnityEngine;
using UnityEngine.UI;

public class JointTrolly : MonoBehaviour {
  
	 private GamePlay gamePlay;
	
	void Start () {
	}
	
	void Update () {
		
	}
	
	private void OnTriggerEnter (Collider collider) {
			if(collider.gameObject.tag=="trolly"){
		gamePlay = (GamePlay) FindObjectOfType(typeof(GamePlay));
		collider.gameObject.SetActive(false);
		transform.gameObject.SetActive(false);
			}
			}
			public void abcd(){
	
		}
	
}
