// Stand-in for the hoMove waypoint asset: CarSelection names it as a field type only.
using UnityEngine;

public class hoMove : MonoBehaviour
{
}
