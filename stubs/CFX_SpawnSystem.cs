// Replacement for the effects pool CFX_SpawnSystem (outside code): hands out an idle copy of a prefab,
// one that is inactive and not destroyed, or makes a new one; the copy is active only when asked.
using System.Collections.Generic;
using UnityEngine;

public class CFX_SpawnSystem {
	static readonly Dictionary<GameObject, List<GameObject>> copies = new Dictionary<GameObject, List<GameObject>>();

	public static GameObject GetNextObject(GameObject sourceObj, bool activateObject = true) {
		if (!copies.TryGetValue(sourceObj, out List<GameObject> pool)) copies[sourceObj] = pool = new List<GameObject>();
		pool.RemoveAll(c => c == null);
		GameObject copy = pool.Find(c => !c.activeSelf);
		if (copy == null) {
			copy = Object.Instantiate(sourceObj);
			pool.Add(copy);
		}
		copy.SetActive(activateObject);
		return copy;
	}
}
