// Stand-in for Unity's standard MotionBlur image effect: SimpleGUI only switches it on and off.
using UnityEngine;

public class MotionBlur : MonoBehaviour
{
}
