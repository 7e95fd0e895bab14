/*
 * Runs a car showroom. A cylinder turntable carries the current car, and the next and previous
 * buttons step through 17 cars and show each car's stats. The turntable sinks, swaps the model at
 * the bottom, then rises again. Ownership and coins are stored in PlayerPrefs as mySelectedCar
 * plus an index, and myCoins. Buying opens a confirm panel. Select saves the index and returns to
 * the home page. Start and Update read the lists by index, so Main must fill them first.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class carSelect : MonoBehaviour
{
	public GameObject myCylinder;
	public GameObject nextBtn;
	public GameObject prevBtn;
	public GameObject menuBtn;
	public GameObject selectBtn;
	public GameObject buyBtn;
	public GameObject myCar1;
	public GameObject myCar2;
	public GameObject myCar3;
	public GameObject myCar4;
	public GameObject myCar5;
	public GameObject myCar6;
	public GameObject myCar7;
	public GameObject myCar8;
	public GameObject myCar9;
	public GameObject myCar10;
	public GameObject myCar11;
	public GameObject myCar12;
	public GameObject myCar13;
	public GameObject myCar14;
	public GameObject myCar15;
	public GameObject myCar16;
	public GameObject myCar17;
	/// <summary>
	/// These lists run in parallel and are indexed by myCarIndex. Main fills them.
	/// </summary>
	public ArrayList myCarList = new ArrayList();
	public ArrayList topSpeedArr = new ArrayList();
	public ArrayList handlingdArr = new ArrayList();
	public ArrayList accelerationArr = new ArrayList();
	public ArrayList priceArr = new ArrayList();
	public GameObject topSpeed;
	public GameObject handling;
	public GameObject acceleration;
	public GameObject price;
	public GameObject myGarage;
	public GameObject yesBtn;
	public GameObject noBtn;
	public GameObject myConfirmText;
	public GameObject myCoinsText;
	/// <summary>
	/// This is the height the turntable rises back to after a swap.
	/// </summary>
	public float CylinderDefaultPos = 3f;
	/// <summary>
	/// True while the turntable is sinking to swap the car model.
	/// </summary>
	public bool isAddCylinderPos;
	public GameObject myCarObject;
	public int myCarIndex;

	public override void Start()
	{
		CylinderDefaultPos = 3f;
		isAddCylinderPos = false;
		// PlayerPrefs returns 0 for a missing key, so the first car is shown on a first run.
		myCarIndex = PlayerPrefs.GetInt("myCarIndex");
		// The first car, which costs 0, is always marked as owned.
		PlayerPrefs.SetInt("mySelectedCar0", 1);
		if (RuntimeServices.EqualityOperator(myCarIndex, null))
		{
			myCarIndex = 0;
			PlayerPrefs.SetInt("myCarIndex", myCarIndex);
		}
		((TextMesh)topSpeed.GetComponent(typeof(TextMesh))).text = "TopSpeed : " + topSpeedArr[myCarIndex];
		((TextMesh)handling.GetComponent(typeof(TextMesh))).text = "Handling : " + handlingdArr[myCarIndex] + "%";
		((TextMesh)acceleration.GetComponent(typeof(TextMesh))).text = "Acceleration : " + accelerationArr[myCarIndex];
		((TextMesh)price.GetComponent(typeof(TextMesh))).text = "" + priceArr[myCarIndex];
		myCarObject = (GameObject)UnityEngine.Object.Instantiate(myCarList[myCarIndex] as GameObject);
		((TextMesh)myCoinsText.GetComponent(typeof(TextMesh))).text = "" + PlayerPrefs.GetInt("myCoins");
		// Cars from index 3 up are shrunk. Update then sets their scale to 0.7 on every frame.
		if (myCarIndex > 2)
		{
			Vector3 scaleX = myCarObject.transform.localScale;
			scaleX.x = 0.5f;
			myCarObject.transform.localScale = scaleX;
			Vector3 scaleZ = myCarObject.transform.localScale;
			scaleZ.z = 0.5f;
			myCarObject.transform.localScale = scaleZ;
			Vector3 scaleY = myCarObject.transform.localScale;
			scaleY.y = 0.5f;
			myCarObject.transform.localScale = scaleY;
		}
	}

	public override void Update()
	{
		// Sinks 0.18 per frame. From a height of 3, the turntable falls below -8 after 62 frames.
		if (isAddCylinderPos)
		{
			Vector3 cylinderDown = myCylinder.transform.position;
			cylinderDown.y = myCylinder.transform.position.y - 0.18f;
			myCylinder.transform.position = cylinderDown;
			// The model is swapped only at the bottom. The stats already show the new index from
			// the moment of the click.
			if (myCylinder.transform.position.y < -8f)
			{
				isAddCylinderPos = false;
				UnityEngine.Object.Destroy(myCarObject);
				myCarObject = (GameObject)UnityEngine.Object.Instantiate(myCarList[myCarIndex] as GameObject);
			}
		}
		// Rises 0.18 per frame until it is back at CylinderDefaultPos, which takes about 62
		// frames.
		if (!isAddCylinderPos && myCylinder.transform.position.y < CylinderDefaultPos)
		{
			Vector3 cylinderUp = myCylinder.transform.position;
			cylinderUp.y = myCylinder.transform.position.y + 0.18f;
			myCylinder.transform.position = cylinderUp;
		}
		// The car spins with the turntable and stays 0.6 above it. This keeps it in place while
		// the turntable moves.
		myCylinder.transform.Rotate(0, 3, 0);
		myCarObject.transform.Rotate(0, 3, 0);
		Vector3 carPosX = myCarObject.transform.position;
		carPosX.x = myCylinder.transform.position.x;
		myCarObject.transform.position = carPosX;
		Vector3 carPosY = myCarObject.transform.position;
		carPosY.y = myCylinder.transform.position.y + 0.6f;
		myCarObject.transform.position = carPosY;
		Vector3 carPosZ = myCarObject.transform.position;
		carPosZ.z = myCylinder.transform.position.z;
		myCarObject.transform.position = carPosZ;
		if (myCarIndex > 2)
		{
			Vector3 scaleX = myCarObject.transform.localScale;
			scaleX.x = 0.7f;
			myCarObject.transform.localScale = scaleX;
			Vector3 scaleZ = myCarObject.transform.localScale;
			scaleZ.z = 0.7f;
			myCarObject.transform.localScale = scaleZ;
			Vector3 scaleY = myCarObject.transform.localScale;
			scaleY.y = 0.7f;
			myCarObject.transform.localScale = scaleY;
		}
		// For an owned car, Select sits at 7.467359 and Buy at 1111. For an unowned car the two
		// heights are swapped, so only one of the two sits at the button row.
		if (PlayerPrefs.GetInt("mySelectedCar" + myCarIndex) == 1)
		{
			Vector3 selectPos = selectBtn.transform.position;
			selectPos.y = 7.467359f;
			selectBtn.transform.position = selectPos;
			Vector3 buyPos = buyBtn.transform.position;
			buyPos.y = 1111;
			buyBtn.transform.position = buyPos;
		}
		else
		{
			Vector3 selectPos = selectBtn.transform.position;
			selectPos.y = 1111;
			selectBtn.transform.position = selectPos;
			Vector3 buyPos = buyBtn.transform.position;
			buyPos.y = 7.467359f;
			buyBtn.transform.position = buyPos;
		}
		// Everything below runs only on the frame of a left-button press.
		if (!Input.GetMouseButtonDown(0))
		{
			return;
		}
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		RaycastHit hitInfo = default(RaycastHit);
		// Index 16 wraps to 0. The flag starts the sink-and-swap.
		if (nextBtn.collider.Raycast(ray, out hitInfo, 500f))
		{
			myCarIndex++;
			if (myCarIndex > 16)
			{
				myCarIndex = 0;
			}
			isAddCylinderPos = true;
		}
		// Index 0 wraps to 16.
		if (prevBtn.collider.Raycast(ray, out hitInfo, 500f))
		{
			myCarIndex--;
			if (myCarIndex < 0)
			{
				myCarIndex = 16;
			}
			isAddCylinderPos = true;
		}
		((TextMesh)topSpeed.GetComponent(typeof(TextMesh))).text = "TopSpeed : " + topSpeedArr[myCarIndex];
		((TextMesh)handling.GetComponent(typeof(TextMesh))).text = "Handling : " + handlingdArr[myCarIndex] + "%";
		((TextMesh)acceleration.GetComponent(typeof(TextMesh))).text = "Acceleration : " + accelerationArr[myCarIndex];
		((TextMesh)price.GetComponent(typeof(TextMesh))).text = "" + priceArr[myCarIndex];
		// The stat labels just above are refreshed on every click, so they always follow the index
		// as it changed in this frame.
		if (menuBtn.collider.Raycast(ray, out hitInfo, 500f))
		{
			Application.LoadLevel("homePage");
		}
		// Only Select stores the index in PlayerPrefs. Leaving by the menu button keeps the
		// previous choice.
		if (selectBtn.collider.Raycast(ray, out hitInfo, 500f))
		{
			PlayerPrefs.SetInt("myCarIndex", myCarIndex);
			Application.LoadLevel("homePage");
		}
		// Raises the confirm panel to 10.4 and moves next and previous to 1111, so browsing is
		// blocked while the panel is open.
		if (buyBtn.collider.Raycast(ray, out hitInfo, 500f))
		{
			Vector3 garagePos = myGarage.transform.position;
			garagePos.y = 10.4f;
			myGarage.transform.position = garagePos;
			Vector3 nextPos = nextBtn.transform.position;
			nextPos.y = 1111;
			nextBtn.transform.position = nextPos;
			Vector3 prevPos = prevBtn.transform.position;
			prevPos.y = 1111;
			prevBtn.transform.position = prevPos;
			((TextMesh)myConfirmText.GetComponent(typeof(TextMesh))).text = "Are You Sure?";
		}
		// On confirm, the price is subtracted only if the coins cover it. With 7000 coins and the
		// 6000 car, 1000 are left. The car is marked as owned and the panel is closed. Otherwise
		// the panel stays open with a message.
		if (yesBtn.collider.Raycast(ray, out hitInfo, 500f))
		{
			int coins = PlayerPrefs.GetInt("myCoins");
			int carPrice = (int)priceArr[myCarIndex];
			if (coins >= carPrice)
			{
				coins -= carPrice;
				PlayerPrefs.SetInt("mySelectedCar" + myCarIndex, 1);
				PlayerPrefs.SetInt("myCoins", coins);
				Vector3 garagePos = myGarage.transform.position;
				garagePos.y = 1000.4f;
				myGarage.transform.position = garagePos;
				Vector3 nextPos = nextBtn.transform.position;
				nextPos.y = 4.148887f;
				nextBtn.transform.position = nextPos;
				Vector3 prevPos = prevBtn.transform.position;
				prevPos.y = 4.148887f;
				prevBtn.transform.position = prevPos;
				((TextMesh)myCoinsText.GetComponent(typeof(TextMesh))).text = "" + PlayerPrefs.GetInt("myCoins");
			}
			else
			{
				((TextMesh)myConfirmText.GetComponent(typeof(TextMesh))).text = "Not Enough Coins";
			}
		}
		// Closes the panel and puts next and previous back at 4.148887, without buying.
		if (noBtn.collider.Raycast(ray, out hitInfo, 500f))
		{
			Vector3 garagePos = myGarage.transform.position;
			garagePos.y = 1000.4f;
			myGarage.transform.position = garagePos;
			Vector3 nextPos = nextBtn.transform.position;
			nextPos.y = 4.148887f;
			nextBtn.transform.position = nextPos;
			Vector3 prevPos = prevBtn.transform.position;
			prevPos.y = 4.148887f;
			prevBtn.transform.position = prevPos;
		}
	}

	/// <summary>
	/// Fills the car list and the stat and price lists in index order. The list position is the car
	/// index that the other methods use.
	/// </summary>
	public override void Main()
	{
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
		topSpeedArr.Add(200);
		topSpeedArr.Add(210);
		topSpeedArr.Add(220);
		topSpeedArr.Add(230);
		topSpeedArr.Add(240);
		topSpeedArr.Add(250);
		topSpeedArr.Add(260);
		topSpeedArr.Add(270);
		topSpeedArr.Add(280);
		topSpeedArr.Add(290);
		topSpeedArr.Add(300);
		topSpeedArr.Add(310);
		topSpeedArr.Add(320);
		topSpeedArr.Add(330);
		topSpeedArr.Add(340);
		topSpeedArr.Add(350);
		topSpeedArr.Add(360);
		topSpeedArr.Add(370);
		handlingdArr.Add(50);
		handlingdArr.Add(55);
		handlingdArr.Add(60);
		handlingdArr.Add(65);
		handlingdArr.Add(70);
		handlingdArr.Add(75);
		handlingdArr.Add(80);
		handlingdArr.Add(85);
		handlingdArr.Add(90);
		handlingdArr.Add(95);
		handlingdArr.Add(100);
		handlingdArr.Add(105);
		handlingdArr.Add(110);
		handlingdArr.Add(120);
		handlingdArr.Add(130);
		handlingdArr.Add(140);
		handlingdArr.Add(150);
		accelerationArr.Add(100);
		accelerationArr.Add(70);
		accelerationArr.Add(90);
		accelerationArr.Add(110);
		accelerationArr.Add(120);
		accelerationArr.Add(125);
		accelerationArr.Add(130);
		accelerationArr.Add(145);
		accelerationArr.Add(150);
		accelerationArr.Add(155);
		accelerationArr.Add(160);
		accelerationArr.Add(165);
		accelerationArr.Add(170);
		accelerationArr.Add(175);
		accelerationArr.Add(180);
		accelerationArr.Add(190);
		accelerationArr.Add(200);
		priceArr.Add(0);
		priceArr.Add(5000);
		priceArr.Add(6000);
		priceArr.Add(7000);
		priceArr.Add(8000);
		priceArr.Add(9000);
		priceArr.Add(10000);
		priceArr.Add(11000);
		priceArr.Add(12000);
		priceArr.Add(13000);
		priceArr.Add(14000);
		priceArr.Add(15000);
		priceArr.Add(16000);
		priceArr.Add(17000);
		priceArr.Add(18000);
		priceArr.Add(19000);
		priceArr.Add(20000);
		priceArr.Add(21000);
	}
}
