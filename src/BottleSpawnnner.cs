/*
 * Holds only a tag string, which is set to Bottle when the scene loads.
 */
using UnityEngine;

public class BottleSpawnnner : MonoBehaviour
{
    public string TagToCompare;
}
