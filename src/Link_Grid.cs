/*
 * Holds an inspector-assigned array of block objects and has no logic.
 */
using UnityEngine;

public class Link_Grid : MonoBehaviour {

	public GameObject[] myBlocks;
	
}
