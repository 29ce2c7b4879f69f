/*
 * Component that only holds a reference to an ItemPrefabs asset for other code to read.
 */
using UnityEngine;

public class CreateAssets : MonoBehaviour 
{ 
	public ItemPrefabs itemPrefs;
}
