/*
 * Drives a player vehicle toward a randomly chosen point, with the same end panels, off-road
 * countdown, touch buttons and keyboard steering as the main car script but no coins or unlocks.
 * Its statics belong to this class, so Start resets them separately. Start places myTarget at a
 * random entry of mission1Target, and each Update then keeps it at myTransform[currentTarget],
 * moves this object and turns myArrow toward it.
 */
using UnityEngine;

[System.Serializable]
public class myPassengerScript : MonoBehaviour {
	
	public GameObject levelCleared, levelFailed;
	public GameObject menuBtn1, menuBtn2, nextLevelBtn, replayLevelBtn;
	
	public float rotateSpeed = 20.0f;
	public float speed = 10.0f;
	public float maxSpeed = 10.0f;
	public float maxRotate = 40.0f;
	public bool isLeftBtnPressed = false;
	public bool isRightBtnPressed = false;
	
	public GameObject upBtn, downBtn, leftBtn, rightBtn;
	public GameObject myArrow;
	public static bool isGameOver;
	public GUIText myNoticeText;

	public Transform[] mission1Target;

	
	
	public GameObject myTarget;

	public static int totalTargets;
	public static int currentTarget;
	public static bool isGameComplete;
	/// <summary>
	/// Same rule as the car script: Update lowers it by 1 each frame and the round is lost at 300.
	/// </summary>
	public static int offRoadCountdown = 360;
	public Transform[] myTransform;
	public float translation;
	public float rotation;

	public void Start () {
		currentTarget = 0;
		offRoadCountdown = 360;
		isGameOver = false;
		isGameComplete = false;
		// Gives 48 px at 1280 wide, computed in integer math, so a 640-wide screen gives 24.
		myNoticeText.fontSize = 48*Screen.width/1280;
		
		// Random.Range(1, 40) yields 1 to 39, so mission1Target needs at least 40 entries and
		// entry 0 is never picked.
		currentTarget = Random.Range(1, 40);
	        myTarget.transform.position = mission1Target[currentTarget].position;
	
	}
	
	
	public void Update () {
		// Both end panels send the menu buttons to levelSelectScene rather than homePage, and
		// nothing is written to prefs here.
		if(isGameOver==true){
			levelFailed.transform.localPosition = new Vector3(0, levelFailed.transform.localPosition.y, levelFailed.transform.localPosition.z);
			if(Input.GetMouseButtonDown(0)) {
            Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
            RaycastHit hit;
            if (menuBtn1.collider.Raycast (ray, out hit, 500.0f))
                Application.LoadLevel ("levelSelectScene");
            if (menuBtn2.collider.Raycast (ray, out hit, 500.0f))
                Application.LoadLevel ("levelSelectScene");
            if (replayLevelBtn.collider.Raycast (ray, out hit, 500.0f))
                Application.LoadLevel ("myFinalCity2");
       		 }
		}
		
		if(isGameComplete==true){
			levelCleared.transform.localPosition = new Vector3(0, levelCleared.transform.localPosition.y, levelCleared.transform.localPosition.z);
		      
			if(Input.GetMouseButtonDown(0)) {
            Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
            RaycastHit hit;
            if (menuBtn1.collider.Raycast (ray, out hit, 500.0f))
                Application.LoadLevel ("levelSelectScene");
            if (menuBtn2.collider.Raycast (ray, out hit, 500.0f))
                Application.LoadLevel ("levelSelectScene");
            if (nextLevelBtn.collider.Raycast (ray, out hit, 500.0f)){
            int mySelectedLevel = PlayerPrefs.GetInt("mySelectedLevel");
				mySelectedLevel++;
				// Allows one more level than the car script: 24 becomes 25 and goes to level
				// select, while 24 itself is still stored and loaded.
				if(mySelectedLevel>24)
				 Application.LoadLevel ("levelSelectScene");
				else{
				 PlayerPrefs.SetInt("mySelectedLevel", mySelectedLevel);
				 Application.LoadLevel ("myFinalCity2");
				}
				}
            
        }
		}
		
		if(!isGameOver && !isGameComplete){
		offRoadCountdown = offRoadCountdown-1;
		if(offRoadCountdown<=300)
		isGameOver=true;
		// Reads myTransform, not mission1Target, so currentTarget must also be a valid index
		// there.
		myTarget.transform.position = myTransform[currentTarget].position;
		
       Touch[] touches = Input.touches;
       
       isLeftBtnPressed = false;
       isRightBtnPressed = false;

        if(speed>0)speed-=0.001f;
        if(speed<0)speed+=0.001f;
        
        for (int i = 0; i < Input.touchCount; i++){
            Ray ray = Camera.main.ScreenPointToRay(touches[i].position);
            RaycastHit hit;
            if(upBtn.collider.Raycast(ray, out hit, 1000.0f)){
            	if(speed<=1)
            	speed+=0.020f;
            }
            if(downBtn.collider.Raycast(ray, out hit, 1000.0f)){
            	if(speed>=-0.5)
            	speed-=0.020f;
            }
            if(leftBtn.collider.Raycast(ray, out hit, 1000.0f)){
            	// Fixed turn input of plus or minus 1, so turning does not depend on speed, unlike
            	// the car script.
            	rotateSpeed = -1;
            	isLeftBtnPressed = true;
            }
            if(rightBtn.collider.Raycast(ray, out hit, 1000.0f)){
            	rotateSpeed = 1;
            	isRightBtnPressed = true;
            }
        }
        if(isRightBtnPressed==false && isLeftBtnPressed==false)
        rotateSpeed = 0;
		
        // Mobile user input (touch)
        if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer) {
            translation = speed * maxSpeed;
            rotation = rotateSpeed * maxRotate;
         }    
        // Desktop user input (keyboard)
        else {
            translation = Input.GetAxis("Vertical") * maxSpeed;
            // Reversing mirrors the keyboard steering.
            if(translation<0)
            rotation = -Input.GetAxis("Horizontal") * maxRotate;
            else
            rotation = Input.GetAxis("Horizontal") * maxRotate;
        }               
        // Apply user input
        translation *= Time.deltaTime;
        rotation *= Time.deltaTime;
            transform.Translate(0,0,translation);
            transform.Rotate(0, rotation, 0);
            }
            // Runs every frame, even after the round ends, keeping the arrow 5 units above this
            // object and facing myTarget.
            myArrow.transform.LookAt(myTarget.transform);
			myArrow.transform.position = new Vector3(transform.position.x, myArrow.transform.position.y, myArrow.transform.position.z);
			myArrow.transform.position = new Vector3(myArrow.transform.position.x, transform.position.y+5, myArrow.transform.position.z);
			myArrow.transform.position = new Vector3(myArrow.transform.position.x, myArrow.transform.position.y, transform.position.z);
	}
	
	public void Main (){
	// Only caps the frame rate at 30; the countdown timing depends on the frame rate.
	Application.targetFrameRate = 30;
	}
}
