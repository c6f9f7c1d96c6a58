// Stand-in for the stereo display SDK's right eye camera: the scripts read only its transform.
using UnityEngine;

public class ZSRightCamera : MonoBehaviour
{
}
