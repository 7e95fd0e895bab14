/*
 * Drives the player's vehicle in two modes: in gameMode 1 it follows a fixed route of points per
 * level, and in gameMode 2 it keeps choosing random pickup points and pays 100 coins per picked
 * passenger. Main fills the car, route and start lists and must run before Start, which indexes
 * them with the saved myCarIndex and mySelectedLevel. Start spawns the chosen car model, scales
 * its limits and places this object at the start point. Each frame, Update handles the end panels
 * and their buttons, moves the guide marker and arrow, and turns touch or keyboard input into
 * motion. Round state sits in public statics, which Start resets.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class myCarScripts : MonoBehaviour {
	/// <summary>
	/// Holds myCar1 to myCar17 in that order once Main runs; Start indexes it with the saved
	/// myCarIndex, so that value must be 0 to 16.
	/// </summary>
	public ArrayList myCarList = new ArrayList ();
	
	public GameObject myCar1, myCar2, myCar3, myCar4, myCar5, myCar6,
						myCar7, myCar8, myCar9, myCar10, myCar11, myCar12, 
						myCar13, myCar14, myCar15, myCar16, myCar17;

	/// <summary>
	/// Pose source: Start and the end of every Update copy its position and rotation onto the
	/// spawned model, so the model follows this object.
	/// </summary>
	public GameObject myTargerCar;
	public GameObject myPessanger;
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
	public Transform mission1InitPos;
	public Transform[] mission2Target;
	public Transform mission2InitPos;
	public Transform[] mission3Target;
	public Transform mission3InitPos;
	public Transform[] mission4Target;
	public Transform mission4InitPos;
	public Transform[] mission5Target;
	public Transform mission5InitPos;
	public Transform[] mission6Target;
	public Transform mission6InitPos;
	public Transform[] mission7Target;
	public Transform mission7InitPos;
	public Transform[] mission8Target;
	public Transform mission8InitPos;
	public Transform[] mission9Target;
	public Transform mission9InitPos;
	public Transform[] mission10Target;
	public Transform mission10InitPos;
	public Transform[] mission11Target;
	public Transform mission11InitPos;
	public Transform[] mission12Target;
	public Transform mission12InitPos;
	public Transform[] mission13Target;
	public Transform mission13InitPos;
	public Transform[] mission14Target;
	public Transform mission14InitPos;
	public Transform[] mission15Target;
	public Transform mission15InitPos;
	public Transform[] mission16Target;
	public Transform mission16InitPos;
	public Transform[] mission17Target;
	public Transform mission17InitPos;
	public Transform[] mission18Target;
	public Transform mission18InitPos;
	public Transform[] mission19Target;
	public Transform mission19InitPos;
	public Transform[] mission20Target;
	public Transform mission20InitPos;
	public Transform[] mission21Target;
	public Transform mission21InitPos;
	public Transform[] mission22Target;
	public Transform mission22InitPos;
	public Transform[] mission23Target;
	public Transform mission23InitPos;
	public Transform[] mission24Target;
	public Transform mission24InitPos;
	
	/// <summary>
	/// Entry i is the route (a Transform[]) for saved level i, 0 to 23, added by Main from
	/// mission1Target onward.
	/// </summary>
	public ArrayList myTargetList = new ArrayList(); 
	/// <summary>
	/// Entry i is the start transform for saved level i, parallel to myTargetList.
	/// </summary>
	public ArrayList myInitPosList = new ArrayList();
	
	/// <summary>
	/// Pickup points for gameMode 2; Random.Range(1, Length) never returns 0, so entry 0 is never
	/// used as a target.
	/// </summary>
	public Transform[] myPassengerArr;
	
	/// <summary>
	/// myTarget marks the mode 1 route point, myTarget1 and myTarget2 alternate as the pickup
	/// marker in mode 2, and myLookTarget is whichever one the arrow faces.
	/// </summary>
	public GameObject myTarget,myTarget1,myTarget2,  myLookTarget;
	public static int totalTargets;
	/// <summary>
	/// In mode 1 this is an index into myTransform; in mode 2 it is an index into myPassengerArr,
	/// where -1 makes the next Update pay for pickups and choose a new point.
	/// </summary>
	public static int currentTarget;
	public static bool isGameComplete;
	/// <summary>
	/// Starts at 360 and the game is lost when it drops to 300, about 60 frames later unless other
	/// code raises it again.
	/// </summary>
	public static int offRoadCountdown = 360;
	public Transform[] myTransform;
 	public static int gameMode;
 	public static int PassengerPicked;
 	public GameObject myFinalCar;
 	
 	public float[] topSpeedArr;
 	public float[] handlingdArr;
 	public float[] accelerationArr;
 	public GUIText myCoinsText;
 	/// <summary>
 	/// Stays 1 until the 500-coin clear reward is paid; the reward code runs every frame while the
 	/// clear panel shows, so this flag limits it to once per scene load.
 	/// </summary>
 	public int isCoinsAdded = 1;
    public float translation;
	public float rotation;	

	public void Start () {
		isCoinsAdded = 1;
		int myCoins = PlayerPrefs.GetInt("myCoins");
		myCoinsText.text = "Coins :"+myCoins;
		
		// Set to 0 here and to 1 by Update as soon as either end panel is showing.
		PlayerPrefs.SetInt("canDestroyTweens", 0);
		// Scales a 64 px font from a 1280-wide reference; the multiplication happens first in
		// integer math, so a 1920-wide screen gives 96 and an 800-wide one gives 40.
		myNoticeText.fontSize = 64*Screen.width/1280;
		int myCar = PlayerPrefs.GetInt("myCarIndex");
		myFinalCar = (GameObject)Instantiate(myCarList[myCar] as GameObject);
		// Models at indices 0 to 2 use scale 1 on every axis, and all others use 0.35.
		if(myCar<3){
			myFinalCar.transform.localScale = new Vector3(1, myFinalCar.transform.localScale.y, myFinalCar.transform.localScale.z);
			myFinalCar.transform.localScale = new Vector3(myFinalCar.transform.localScale.x, 1, myFinalCar.transform.localScale.z);
			myFinalCar.transform.localScale = new Vector3(myFinalCar.transform.localScale.x, myFinalCar.transform.localScale.y, 1);
		}else {
			myFinalCar.transform.localScale = new Vector3(0.350f, myFinalCar.transform.localScale.y, myFinalCar.transform.localScale.z);
			myFinalCar.transform.localScale = new Vector3(myFinalCar.transform.localScale.x, 0.350f, myFinalCar.transform.localScale.z);
			myFinalCar.transform.localScale = new Vector3(myFinalCar.transform.localScale.x, myFinalCar.transform.localScale.y, 0.350f);
		}
		myFinalCar.transform.position = myTargerCar.transform.position;
        myFinalCar.transform.rotation = myTargerCar.transform.rotation;
        rotateSpeed = 0;
        speed = 0;
        // Limits are relative to car 1: with topSpeedArr[myCar] = 150 and topSpeedArr[1] = 100,
        // maxSpeed becomes 15; handling scales maxRotate from 40 the same way.
        maxSpeed = 10.0f *topSpeedArr[myCar]/ topSpeedArr[1];
        maxRotate = 40.0f *handlingdArr[myCar]/ handlingdArr[1];
        // Statics keep their values across scene loads, so each round resets them here.
        offRoadCountdown = 360;
        isGameOver = false;
		int mySelectedLevel = PlayerPrefs.GetInt("mySelectedLevel");
		if(gameMode==1){
			currentTarget = 0;
			offRoadCountdown = 360;
			isGameOver = false;
			isGameComplete = false;
			mySelectedLevel = PlayerPrefs.GetInt("mySelectedLevel");
			// mySelectedLevel must be 0 to 23 to fall inside the 24 entries Main adds.
			Transform initPos = myInitPosList[mySelectedLevel] as Transform;
			
			// Only x and z come from the start point; this object keeps its own height.
			transform.position = new Vector3(initPos.position.x, transform.position.y, transform.position.z);
	        transform.position = new Vector3(transform.position.x, transform.position.y, initPos.position.z);
	        transform.rotation = initPos.rotation;
	        myTransform = myTargetList[mySelectedLevel] as Transform[];
	        
	        totalTargets = myTransform.Length;
	        currentTarget = 0;
	        myTarget.transform.position = myTransform[currentTarget].position;
	        myLookTarget = myTarget;
		}else if(gameMode==2){
			// A value of -1 makes the first Update choose a pickup point, and with PassengerPicked
			// at 0 nothing is paid.
			currentTarget = -1;
			PassengerPicked = 0;
			totalTargets = 99999999;
			offRoadCountdown = 360;
			isGameOver = false;
			isGameComplete = false;
			// Random.Range with ints excludes the upper bound, so the start is one of entries 1 to
			// 23 and entry 0 is never used.
			int initIndex  = Random.Range(1, 24);
			Transform initPos = myInitPosList[initIndex] as Transform;
			
			transform.position = new Vector3(initPos.position.x, transform.position.y, transform.position.z);
	        transform.position = new Vector3(transform.position.x, transform.position.y, initPos.position.z);
	        transform.rotation = initPos.rotation;
		}
	
	}
	
	
	public void Update () {
		// Runs every frame while the round is lost: it keeps the fail panel at x 0 and, on a
		// click, raycasts the button colliders up to 500 units to return home or reload the city
		// scene.
		if(isGameOver==true){
			PlayerPrefs.SetInt("canDestroyTweens", 1);
			levelFailed.transform.localPosition = new Vector3(0, levelFailed.transform.localPosition.y, levelFailed.transform.localPosition.z);
			if(Input.GetMouseButtonDown(0)) {
            Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
            RaycastHit hit;
            if (menuBtn1.collider.Raycast (ray, out hit, 500.0f))
                Application.LoadLevel ("homePage");
            if (menuBtn2.collider.Raycast (ray, out hit, 500.0f))
                Application.LoadLevel ("homePage");
            if (replayLevelBtn.collider.Raycast (ray, out hit, 500.0f))
                Application.LoadLevel ("myFinalCity2");
       		 }
		}
		
		if(isGameComplete==true){
			PlayerPrefs.SetInt("canDestroyTweens", 1);
			levelCleared.transform.localPosition = new Vector3(0, levelCleared.transform.localPosition.y, levelCleared.transform.localPosition.z);
			int unlockedLevels = PlayerPrefs.GetInt("myUnlockedLevels1");
			int level =  PlayerPrefs.GetInt("mySelectedLevel");
			if(isCoinsAdded==1){
			isCoinsAdded =0;
			int myCoins = PlayerPrefs.GetInt("myCoins");
			myCoins = myCoins+500;
			PlayerPrefs.SetInt("myCoins", myCoins);
			}
			print((level+1)+"   "+unlockedLevels);
			
			// Unlocks the next level once: with level 3 and 4 levels unlocked, 4 >= 4 raises the
			// count to 5, and on later frames 4 >= 5 fails, so repeated frames add nothing more.
			if((level+1)>=unlockedLevels){
			unlockedLevels = unlockedLevels+1;
			
			PlayerPrefs.SetInt("myUnlockedLevels1", unlockedLevels);
			}
			if(Input.GetMouseButtonDown(0)) {
            Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
            RaycastHit hit;
            if (menuBtn1.collider.Raycast (ray, out hit, 500.0f)){
            	// Each exit button repeats the unlock check against freshly read prefs and calls
            	// Save before loading, so the new unlock count is written out before the scene
            	// changes.
            	unlockedLevels = PlayerPrefs.GetInt("myUnlockedLevels1");
				level =  PlayerPrefs.GetInt("mySelectedLevel");
				if((level+1)>=unlockedLevels){
					unlockedLevels = unlockedLevels+1;
					PlayerPrefs.SetInt("myUnlockedLevels1", unlockedLevels);
				}
				PlayerPrefs.Save();
                Application.LoadLevel ("homePage");
            }
            if (menuBtn2.collider.Raycast (ray, out hit, 500.0f)){
            unlockedLevels = PlayerPrefs.GetInt("myUnlockedLevels1");
				level =  PlayerPrefs.GetInt("mySelectedLevel");
				if((level+1)>=unlockedLevels){
					unlockedLevels = unlockedLevels+1;
					PlayerPrefs.SetInt("myUnlockedLevels1", unlockedLevels);
				}
				PlayerPrefs.Save();
             Application.LoadLevel ("homePage");
            }
            if (nextLevelBtn.collider.Raycast (ray, out hit, 500.0f)){
            	unlockedLevels = PlayerPrefs.GetInt("myUnlockedLevels1");
				level =  PlayerPrefs.GetInt("mySelectedLevel");
				if((level+1)>=unlockedLevels){
					unlockedLevels = unlockedLevels+1;
					PlayerPrefs.SetInt("myUnlockedLevels1", unlockedLevels);
				}
                // Level 23 is the last: 23 becomes 24, which exceeds 23 and returns home;
                // otherwise the next index is stored and the city scene reloads.
                int mySelectedLevel = PlayerPrefs.GetInt("mySelectedLevel");
				mySelectedLevel++;
				PlayerPrefs.Save();
				if(mySelectedLevel>23)
				 Application.LoadLevel ("homePage");
				else{
				 PlayerPrefs.SetInt("mySelectedLevel", mySelectedLevel);
				 Application.LoadLevel ("myFinalCity2");
				}
				}
        }
		}
		
		if(!isGameOver && !isGameComplete){
		// At the 30 fps that Main requests, the drop from 360 to 300 takes about two seconds.
		offRoadCountdown = offRoadCountdown-1;
		if(offRoadCountdown<=300)
		isGameOver=true;
		
		if(gameMode==1){
			// The mode 1 marker follows the current route point every frame, so any change to
			// currentTarget moves it.
			myTarget.transform.position = myTransform[currentTarget].position;
			myLookTarget = myTarget;
			}else {
			// Pays PassengerPicked times 100 coins (3 pickups add 300), resets the notice text to
			// viewport height 0.5 and picks a new pickup index from 1 to Length-1.
			if(currentTarget==-1){
				if(PassengerPicked>0){
				myNoticeText.text = ""+PassengerPicked+" X 100 coins added";
				int totalCoins = PassengerPicked*100;
				int myCoins = PlayerPrefs.GetInt("myCoins");
				myCoins = myCoins+totalCoins;
				PlayerPrefs.SetInt("myCoins", myCoins);
				myCoinsText.text = "Coins : "+myCoins;
				}
				myNoticeText.transform.position = new Vector3(myNoticeText.transform.position.x, 0.5f, myNoticeText.transform.position.z);
				currentTarget = Random.Range(1, myPassengerArr.Length);
				
			}else {
			// While a target is set, the notice text climbs 0.01 per frame.
			myNoticeText.transform.position = new Vector3(myNoticeText.transform.position.x, myNoticeText.transform.position.y+0.01f, myNoticeText.transform.position.z);
			}
			// Even counts use myTarget1 and odd counts use myTarget2, so each pickup swaps the
			// marker; the other markers are parked at y 5555.
			if(PassengerPicked%2==0){
			myTarget.transform.position = new Vector3(myTarget.transform.position.x, 5555, myTarget.transform.position.z);
				myTarget2.transform.position = new Vector3(myTarget2.transform.position.x, 5555, myTarget2.transform.position.z);
				myTarget1.transform.position = myPassengerArr[currentTarget].position;
			myLookTarget = myTarget1;
			}else {
			myTarget.transform.position = new Vector3(myTarget.transform.position.x, 5555, myTarget.transform.position.z);
				myTarget1.transform.position = new Vector3(myTarget1.transform.position.x, 5555, myTarget1.transform.position.z);
				myTarget2.transform.position = myPassengerArr[currentTarget].position;
			myLookTarget = myTarget2;
			}
			
		
		}
		
		
       Touch[] touches = Input.touches;
       
       // Cleared every frame, so steering only counts touches held on this frame.
       isLeftBtnPressed = false;
       isRightBtnPressed = false;

        // Speed drifts 0.001 per frame toward zero before any touch adds to it.
        if(speed>0)speed-=0.001f;
        if(speed<0)speed+=0.001f;
        
        for (int i = 0; i < Input.touchCount; i++){
            Ray ray = Camera.main.ScreenPointToRay(touches[i].position);
            RaycastHit hit;
            // Each touch on a button adds 0.02 per frame; the check comes before the change, so
            // speed tops out near 1.02 forward and -0.52 in reverse.
            if(upBtn.collider.Raycast(ray, out hit, 1000.0f)){
            	if(speed<=1)
            	speed+=0.020f;
            }
            if(downBtn.collider.Raycast(ray, out hit, 1000.0f)){
            	if(speed>=-0.5)
            	speed-=0.020f;
            }
            if(leftBtn.collider.Raycast(ray, out hit, 1000.0f)){
            	// Turn rate is 1.5 times speed, so a stopped car does not turn and reversing flips
            	// the direction.
            	rotateSpeed = -1*speed*1.5f;
            	isLeftBtnPressed = true;
            }
            if(rightBtn.collider.Raycast(ray, out hit, 1000.0f)){
            	rotateSpeed = 1*speed*1.5f;
            	isRightBtnPressed = true;
            }
        }
        if(isRightBtnPressed==false && isLeftBtnPressed==false)
        rotateSpeed = 0;
        
        // Mobile user input (touch)
        if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer) {
            // A touch speed of 1 with maxSpeed 10 gives a translation of 10 units per second
            // before the deltaTime scaling below.
            translation = speed * maxSpeed;
            rotation = rotateSpeed * maxRotate;
         }    
        // Desktop user input (keyboard)
        else {
            // Keyboard axes drive motion directly; when backing up, steering is mirrored and also
            // multiplied by the touch speed field.
            translation = Input.GetAxis("Vertical") * maxSpeed;
            if(translation<0)
            rotation = -Input.GetAxis("Horizontal") * maxRotate*speed;
            else
            rotation = Input.GetAxis("Horizontal") * maxRotate;
        }               
        // Apply user input
        translation *= Time.deltaTime;
        rotation *= Time.deltaTime;
            // Translate moves along this object's local z, its facing direction, and Rotate turns
            // it around y.
            transform.Translate(0,0,translation);
            transform.Rotate(0, rotation, 0);
            }
            // Runs even after the round ends: the arrow faces myLookTarget and sits 5 units above
            // this object.
            myArrow.transform.LookAt(myLookTarget.transform);
			myArrow.transform.position = new Vector3(transform.position.x, myArrow.transform.position.y, myArrow.transform.position.z);
			myArrow.transform.position = new Vector3(myArrow.transform.position.x, transform.position.y+5, myArrow.transform.position.z);
			myArrow.transform.position = new Vector3(myArrow.transform.position.x, myArrow.transform.position.y, transform.position.z);
			myFinalCar.transform.position = myTargerCar.transform.position;
        	myFinalCar.transform.rotation = myTargerCar.transform.rotation;
	}
	
	/// <summary>
	/// Must run before Start, since Start indexes all three lists; the order of the Add calls fixes
	/// each car, route and start index.
	/// </summary>
	public void Main (){
	Application.targetFrameRate = 30;
    myCarList.Add(myCar1);
	myCarList.Add(myCar2);
	myCarList.Add(myCar3);
	myCarList.Add(myCar4);
	myCarList.Add(myCar5);
	myCarList.Add(myCar6);
	myCarList.Add(myCar7);
	myCarList.Add(myCar8);
	myCarList.Add(myCar9);
	myCarList.Add(myCar10);
	myCarList.Add(myCar11);
	myCarList.Add(myCar12);
	myCarList.Add(myCar13);
	myCarList.Add(myCar14);
	myCarList.Add(myCar15);
	myCarList.Add(myCar16);
	myCarList.Add(myCar17);
	myTargetList.Add(mission1Target); 
	myTargetList.Add(mission2Target); 
	myTargetList.Add(mission3Target); 
	myTargetList.Add(mission4Target); 
	myTargetList.Add(mission5Target); 
	myTargetList.Add(mission6Target); 
	myTargetList.Add(mission7Target); 
	myTargetList.Add(mission8Target); 
	myTargetList.Add(mission9Target); 
	myTargetList.Add(mission10Target); 
	myTargetList.Add(mission11Target); 
	myTargetList.Add(mission12Target); 
	myTargetList.Add(mission13Target); 
	myTargetList.Add(mission14Target); 
	myTargetList.Add(mission15Target); 
	myTargetList.Add(mission16Target); 
	myTargetList.Add(mission17Target); 
	myTargetList.Add(mission18Target); 
	myTargetList.Add(mission19Target); 
	myTargetList.Add(mission20Target); 
	myTargetList.Add(mission21Target); 
	myTargetList.Add(mission22Target); 
	myTargetList.Add(mission23Target); 
	myTargetList.Add(mission24Target); 
	
	myInitPosList.Add(mission1InitPos); 
	myInitPosList.Add(mission2InitPos); 
	myInitPosList.Add(mission3InitPos); 
	myInitPosList.Add(mission4InitPos); 
	myInitPosList.Add(mission5InitPos); 
	myInitPosList.Add(mission6InitPos); 
	myInitPosList.Add(mission7InitPos); 
	myInitPosList.Add(mission8InitPos); 
	myInitPosList.Add(mission9InitPos); 
	myInitPosList.Add(mission10InitPos); 
	myInitPosList.Add(mission11InitPos); 
	myInitPosList.Add(mission12InitPos); 
	myInitPosList.Add(mission13InitPos); 
	myInitPosList.Add(mission14InitPos); 
	myInitPosList.Add(mission15InitPos); 
	myInitPosList.Add(mission16InitPos); 
	myInitPosList.Add(mission17InitPos); 
	myInitPosList.Add(mission18InitPos); 
	myInitPosList.Add(mission19InitPos); 
	myInitPosList.Add(mission20InitPos); 
	myInitPosList.Add(mission21InitPos); 
	myInitPosList.Add(mission22InitPos); 
	myInitPosList.Add(mission23InitPos); 
	myInitPosList.Add(mission24InitPos); 
	}
}
