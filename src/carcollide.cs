/*
 * Car trigger contacts update shared state in myCarScripts: targets advance and wrap the target
 * counter, roads refill the off-road countdown, enemies end the game.
 */
using UnityEngine;

[System.Serializable]
public class carcollide : MonoBehaviour {
	void  Start (){
	
	}
	
	void  Update (){
	
	}
	void  OnTriggerEnter ( Collider other  ){
		if (other.collider.tag == "target") {
						
				Debug.Log ("aasd  " + myCarScripts.currentTarget);
				myCarScripts.currentTarget++;
				// With totalTargets 3, the third hit makes currentTarget 3, flagging completion
				// and wrapping it to 0.
				if (myCarScripts.currentTarget > myCarScripts.totalTargets - 1) {
						myCarScripts.isGameComplete = true;
						myCarScripts.currentTarget = 0;
		
				}

			if(myCarScripts.gameMode==2){
				myCarScripts.currentTarget=-1;
				myCarScripts.PassengerPicked++;
			}
	
		
				
		} 
		
		
		
	}
	
	void  OnTriggerStay ( Collider other  ){
		if(other.gameObject.tag=="road")myCarScripts.offRoadCountdown=310;
		if(other.gameObject.tag=="enemy")myCarScripts.isGameOver=true;
		}
}
