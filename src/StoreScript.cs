/*
 * Declares an empty MonoBehaviour with no fields or methods.
 */
using UnityEngine;
using Prime31;
using UnityEngine.UI;

public class StoreScript : MonoBehaviour
{
	
}
