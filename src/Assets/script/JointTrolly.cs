using UnityEngine;
using UnityEngine.UI;

public class JointTrolly : MonoBehaviour {
  
	 private GamePlay player_State;
	
	void Start () {
	}
	
	void Update () {
		
	}
	
	private void OnTriggerEnter (Collider collider) {
			if(collider.gameObject.tag=="trolly"){
		player_State = (GamePlay) FindObjectOfType(typeof(GamePlay));
		collider.gameObject.SetActive(false);
		transform.gameObject.SetActive(false);
			}
			}
			public void abcd(){
	
		}
	
}
