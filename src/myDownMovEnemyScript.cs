/*
 * Builds a spline from myString and tweens this transform along it over 14 seconds, facing the
 * next node.
 */
using UnityEngine;

public class myDownMovEnemyScript : MonoBehaviour {
	
	public string myString;
	
	// Use this for initialization
	void Start () {
		var path = new GoSpline( myString, false );

		Go.to( transform, 14f, new GoTweenConfig().positionPath( path, false, GoLookAtType.NextPathNode, null ).setIterations( -1 ) );
	}
}
