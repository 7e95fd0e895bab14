using UnityEngine;
using Boo.Lang;

[System.Serializable]
public class homeScript : MonoBehaviour
{
	public GameObject storyBtn;
	public GameObject taxiBtn;
	public GameObject mafiaBtn;
	public GameObject carBtn;
	public GameObject rateBtn;
	public GameObject mafiaComing;
	public GameObject loadingText;
	
	public virtual void Start()
	{
		int flag = 1111;
		Vector3 pos = loadingText.transform.position;
		pos.y = flag;
		loadingText.transform.position = pos;
		// The rate button stays off screen once the bonus has been claimed.
		flag = PlayerPrefs.GetInt("rateDone");
		if (flag == 1)
		{
			int num = 11111;
			Vector3 pos2 = rateBtn.transform.position;
			pos2.y = num;
			rateBtn.transform.position = pos2;
		}
	}

	public virtual void Update()
	{
		if (Input.GetMouseButtonDown(0))
		{
			Ray inputRay = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit = default(RaycastHit);
			// True only when this click closed the mafia notice, so the buttons it uncovered
			// ignore the same click.
			bool flag = false;
			if (mafiaComing.collider.Raycast(inputRay, out hit, 500f))
			{
				flag = true;
				int num = 1111;
				Vector3 pos = mafiaComing.transform.position;
				pos.y = num;
				mafiaComing.transform.position = pos;
				Vector3 storyPos = storyBtn.transform.position;
				storyPos.y = 3.289838f;
				storyBtn.transform.position = storyPos;
				Vector3 taxiPos = taxiBtn.transform.position;
				taxiPos.y = 2.200459f;
				taxiBtn.transform.position = taxiPos;
				Vector3 mafiaPos = mafiaBtn.transform.position;
				mafiaPos.y = 1.017432f;
				mafiaBtn.transform.position = mafiaPos;
				Vector3 carPos = carBtn.transform.position;
				carPos.y = -0.07622242f;
				carBtn.transform.position = carPos;
			}
			else flag = false;
			if (storyBtn.collider.Raycast(inputRay, out hit, 500f) && !flag)
			{
				myCarScripts.gameMode = 1;
				Vector3 loadingPos = loadingText.transform.position;
				loadingPos.y = 0.72f;
				loadingText.transform.position = loadingPos;
				Application.LoadLevel("levelSelectScene");
			}
			if (taxiBtn.collider.Raycast(inputRay, out hit, 500f) && !flag)
			{
				myCarScripts.gameMode = 2;
				Vector3 loadingPos = loadingText.transform.position;
				loadingPos.y = 0.72f;
				loadingText.transform.position = loadingPos;
				Application.LoadLevel("myFinalCity2");
			}
			// Mafia mode has no scene; it hides the menu buttons and shows the notice, which the
			// next click closes.
			if (mafiaBtn.collider.Raycast(inputRay, out hit, 500f) && !flag)
			{
				int num = 1;
				Vector3 pos = mafiaComing.transform.position;
				pos.y = num;
				mafiaComing.transform.position = pos;
				num = 1111;
				Vector3 pos2 = storyBtn.transform.position;
				pos2.y = num;
				storyBtn.transform.position = pos2;
				num = 1111;
				Vector3 pos3 = taxiBtn.transform.position;
				pos3.y = num;
				taxiBtn.transform.position = pos3;
				num = 1111;
				Vector3 pos4 = mafiaBtn.transform.position;
				pos4.y = num;
				mafiaBtn.transform.position = pos4;
				num = 1111;
				Vector3 pos5 = carBtn.transform.position;
				pos5.y = num;
				carBtn.transform.position = pos5;
			}
			if (carBtn.collider.Raycast(inputRay, out hit, 500f) && !flag)
			{
				Vector3 loadingPos = loadingText.transform.position;
				loadingPos.y = 0.72f;
				loadingText.transform.position = loadingPos;
				Application.LoadLevel("carSelectScene");
			}
			if (rateBtn.collider.Raycast(inputRay, out hit, 500f))
			{
				int myCoins = PlayerPrefs.GetInt("myCoins");
				int num2 = PlayerPrefs.GetInt("rateDone");
				// The 500 coin bonus is paid once; later clicks only reopen the store page.
				if (num2 != 1)
				{
					myCoins += 500;
					PlayerPrefs.SetInt("myCoins", myCoins);
				}
				// Set even when already 1, so the flag never goes back to unclaimed.
				PlayerPrefs.SetInt("rateDone", 1);
				Application.OpenURL("market://details?id=com.example.citydriving");
			}
		}
	}
}
