/*
 * Exposes the static instance field through a read-only Instance property.
 */
using UnityEngine;

public class VineWall : MonoBehaviour {
	
	static VineWall instance;
	
	public static VineWall Instance
	{
		get{
			
			return instance;	
			
		}	
		
	}
}
