/*
 * Runs a home menu that shows and hides objects by setting their y position: far off to hide them,
 * and fixed heights to show them. Each mouse press casts one camera ray and tests it against each
 * button's collider in turn. The mafia button swaps the four mode buttons for a notice, and
 * clicking the notice swaps them back. The story, taxi and car buttons raise the loading text and
 * load a scene.
 */
using UnityEngine;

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
		// The loading text starts hidden and is raised only once a scene load is chosen.
		Vector3 loadingPos = loadingText.transform.position;
		loadingPos.y = 1111;
		loadingText.transform.position = loadingPos;
		// The rate handler in Update saves this flag, so the rate button stays off screen on later
		// visits.
		if (PlayerPrefs.GetInt("rateDone") == 1)
		{
			Vector3 ratePos = rateBtn.transform.position;
			ratePos.y = 11111;
			rateBtn.transform.position = ratePos;
		}
	}

	public virtual void Update()
	{
		if (Input.GetMouseButtonDown(0))
		{
			Ray inputRay = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit = default(RaycastHit);
			// Set when this click closes the notice, so the same click cannot also trigger a mode
			// button that has just been moved back into place.
			bool noticeClosed = false;
			if (mafiaComing.collider.Raycast(inputRay, out hit, 500f))
			{
				noticeClosed = true;
				Vector3 noticePos = mafiaComing.transform.position;
				noticePos.y = 1111;
				mafiaComing.transform.position = noticePos;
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
			if (storyBtn.collider.Raycast(inputRay, out hit, 500f) && !noticeClosed)
			{
				myCarScripts.gameMode = 1;
				Vector3 loadingPos = loadingText.transform.position;
				loadingPos.y = 0.72f;
				loadingText.transform.position = loadingPos;
				Application.LoadLevel("levelSelectScene");
			}
			if (taxiBtn.collider.Raycast(inputRay, out hit, 500f) && !noticeClosed)
			{
				myCarScripts.gameMode = 2;
				Vector3 loadingPos = loadingText.transform.position;
				loadingPos.y = 0.72f;
				loadingText.transform.position = loadingPos;
				Application.LoadLevel("myFinalCity2");
			}
			if (mafiaBtn.collider.Raycast(inputRay, out hit, 500f) && !noticeClosed)
			{
				// This is the reverse of the notice-closing branch above: the notice comes into
				// view and the four mode buttons leave.
				Vector3 noticePos = mafiaComing.transform.position;
				noticePos.y = 1;
				mafiaComing.transform.position = noticePos;
				Vector3 storyPos = storyBtn.transform.position;
				storyPos.y = 1111;
				storyBtn.transform.position = storyPos;
				Vector3 taxiPos = taxiBtn.transform.position;
				taxiPos.y = 1111;
				taxiBtn.transform.position = taxiPos;
				Vector3 mafiaPos = mafiaBtn.transform.position;
				mafiaPos.y = 1111;
				mafiaBtn.transform.position = mafiaPos;
				Vector3 carPos = carBtn.transform.position;
				carPos.y = 1111;
				carBtn.transform.position = carPos;
			}
			if (carBtn.collider.Raycast(inputRay, out hit, 500f) && !noticeClosed)
			{
				Vector3 loadingPos = loadingText.transform.position;
				loadingPos.y = 0.72f;
				loadingText.transform.position = loadingPos;
				Application.LoadLevel("carSelectScene");
			}
			if (rateBtn.collider.Raycast(inputRay, out hit, 500f))
			{
				// Coins are added only while rateDone is not 1, so with 200 coins the first click
				// stores 700 and later clicks leave it unchanged; rateDone is set on every click.
				int myCoins = PlayerPrefs.GetInt("myCoins");
				if (PlayerPrefs.GetInt("rateDone") != 1)
				{
					myCoins += 500;
					PlayerPrefs.SetInt("myCoins", myCoins);
				}
				PlayerPrefs.SetInt("rateDone", 1);
				Application.OpenURL("market://details?id=com.example.citydriving");
			}
		}
	}
}
