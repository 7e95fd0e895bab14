/*
 * Each frame, follows the main camera across x and z while keeping its own height.
 */
using UnityEngine;

[System.Serializable]
public class miniMapScript : MonoBehaviour
{
	public Transform mainCamera;
	
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		transform.position = new Vector3(mainCamera.position.x, transform.position.y, mainCamera.position.z);
	}
}
