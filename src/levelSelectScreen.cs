using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;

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
		float num = 960f;
		float num2 = 640f;
		// Scales a 960x640 layout to the current screen, e.g. 1920x1280 gives a scale of 2.
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(Screen.width / num, Screen.height / num2, 1f));
	}

	public virtual void Start()
	{
		// A stored 0 means nothing unlocked yet, so level 1 is unlocked and saved.
		int num = PlayerPrefs.GetInt("myUnlockedLevels1");
		if (num == 0)
		{
			num = 1;
			PlayerPrefs.SetInt("myUnlockedLevels1", 1);
		}
		for (int num2 = 0; num2 < myBtns.Length; num2++)
		{
			// Buttons from index num onward are moved off screen; with num 3, buttons 0 to 2 stay.
			if (num2 >= num)
			{
				int num3 = 50000;
				Vector3 pos = myBtns[num2].transform.position;
				pos.y = num3;
				myBtns[num2].transform.position = pos;
			}
		}
	}

	public virtual void Update()
	{
		if (Input.GetMouseButtonDown(0))
		{
			Ray inputRay = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit = default(RaycastHit);
			for (int num = 0; num < myBtns.Length; num++)
			{
				if (myBtns[num].collider.Raycast(inputRay, out hit, 500f))
				{
					int num2;
					float y = 0.5f;
					Vector3 pos = loadingText.transform.position;
					pos.y = y;
					loadingText.transform.position = pos;
					// The stored level is the zero-based button index.
					num2 = num;
					myCarScripts.gameMode = 1;
					PlayerPrefs.SetInt("mySelectedLevel", num2);
					Application.LoadLevel("myFinalCity2");
				}
			}
		}
	}
}
