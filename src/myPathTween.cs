/*
 * Moves myCylinder in a loop through each cube and back to its start, at five units per second, as
 * one tween chain set to 20000 iterations. Each frame it turns the cylinder toward its movement,
 * and every 29 frames it destroys the chain if canDestroyTweens is 1.
 */
using UnityEngine;

public class myPathTween : MonoBehaviour {

	public Transform[] cubes;
	public Transform myCylinder;
	private Transform object1;
	private Transform object2;
	
	private Vector3 moveDirection;
	private Vector3 moveToward;
	private Vector3 moveLast;
	bool isTweenPaused = false;
	// Use this for initialization
	void Start () {
			GoTweenChain chain = new GoTweenChain(new GoTweenCollectionConfig().setIterations( 20000 ) );
            chain.setOnCompleteHandler(( c ) => {
                Debug.Log( "chain complete" );
            });

			float tweenCount = 0;
			object2 = myCylinder;
			// object1 and object2 slide forward, so each leg runs from the previous point to the
			// next cube.
			foreach(Transform cube in cubes)
			{
				object1 = object2;
				object2 = cube;
				float currDistance = Vector3.Distance(object1.transform.position, object2.transform.position);
				{
					// A 10-unit leg takes 2 seconds; the tween keeps the cylinder's height.
					float tweenTime = currDistance/5f;
					GoTweenConfig config1 = new GoTweenConfig().position(new Vector3((object2.transform.position.x), myCylinder.transform.position.y, (object2.transform.position.z))).setIterations(1);
					GoTween tween1 = new GoTween(myCylinder, tweenTime, config1);
					chain.append (tween1);
					tweenCount++;
				}
			}

			object1 = object2;
			object2 = myCylinder;
			{
				// The closing leg returns to the cylinder's position from when Start ran.
				float currDistance = Vector3.Distance(object1.transform.position, object2.transform.position);
				float tweenTime = currDistance/5f;
				GoTweenConfig config1 = new GoTweenConfig().position(new Vector3((object2.transform.position.x), myCylinder.transform.position.y, (object2.transform.position.z))).setIterations(1);
				GoTween tween1 = new GoTween(myCylinder, tweenTime, config1);
				chain.append (tween1);
				tweenCount++;
			}

		_tween = chain;
		chain.play();
		
		myCount = 1;

	}
	
	// Update is called once per frame
	void Update () {

		myCount ++;


		// myCount restarts at 1, so this fires every 29 frames.
		if(myCount%30 == 0)
		{
			myCount = 1;
			if(PlayerPrefs.GetInt("canDestroyTweens") == 1)
			{
				_tween.destroy();
			}
		}
		
		moveToward = myCylinder.position;
	
			moveDirection = moveToward - moveLast;
			
			// Heading around Y from this frame's movement; zero movement gives 0.
			float AngleDiff = Mathf.Atan2(moveDirection.x, moveDirection.z) * Mathf.Rad2Deg;
			// Slerp clamps its factor, so above about 100 fps the turn snaps fully.
			myCylinder.transform.rotation = Quaternion.Slerp(myCylinder.transform.rotation, Quaternion.Euler(0, (AngleDiff), 0), 100 * Time.deltaTime);
		
		moveLast = moveToward;
		
		
	}
	
	protected AbstractGoTween _tween;
	int myCount = 0;
}
