/*
 * Shows one button per unlocked level and starts the city scene at the level that was clicked.
 * Start reads the unlocked count from PlayerPrefs and moves the remaining buttons off screen.
 * Update stores the clicked button's index as mySelectedLevel.
 */
using UnityEngine;

[System.Serializable]
public class levelSelectScreen : MonoBehaviour
{
	public Texture levelSelectTexture;
	public Texture buttonEnabled;
	public Texture buttonDisabled;
	public GameObject[] myBtns;
	public GameObject loadingText;

	public virtual void OnGUI()
	{
		// Scales GUI drawing from a 960 by 640 layout to the screen size, so a 1920 by 1280 screen
		// gets a factor of 2 on each axis.
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(Screen.width / 960f, Screen.height / 640f, 1f));
	}

	public virtual void Start()
	{
		int unlockedLevels = PlayerPrefs.GetInt("myUnlockedLevels1");
		// A missing key reads as 0, so the first run unlocks level one and saves it.
		if (unlockedLevels == 0)
		{
			unlockedLevels = 1;
			PlayerPrefs.SetInt("myUnlockedLevels1", 1);
		}
		for (int i = 0; i < myBtns.Length; i++)
		{
			// Buttons from index unlockedLevels onward are moved off screen; with 3 unlocked,
			// buttons 0 to 2 stay.
			if (i >= unlockedLevels)
			{
				Vector3 pos = myBtns[i].transform.position;
				pos.y = 50000;
				myBtns[i].transform.position = pos;
			}
		}
	}

	public virtual void Update()
	{
		if (Input.GetMouseButtonDown(0))
		{
			Ray inputRay = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit = default(RaycastHit);
			for (int i = 0; i < myBtns.Length; i++)
			{
				if (myBtns[i].collider.Raycast(inputRay, out hit, 500f))
				{
					Vector3 loadingPos = loadingText.transform.position;
					loadingPos.y = 0.5f;
					loadingText.transform.position = loadingPos;
					myCarScripts.gameMode = 1;
					PlayerPrefs.SetInt("mySelectedLevel", i);
					Application.LoadLevel("myFinalCity2");
				}
			}
		}
	}
}
