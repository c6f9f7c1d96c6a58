// Stand-in for the stereo display SDK's left eye camera: the scripts read only its transform.
using UnityEngine;

public class ZSLeftCamera : MonoBehaviour
{
}
