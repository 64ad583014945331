/*
 * Has no members, so only its enabled flag is ever set or checked.
 */
using UnityEngine;

public class RayCastScript : MonoBehaviour
{
}
