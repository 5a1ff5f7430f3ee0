using UnityEngine;

// The rotation controller: the scripts only switch it on and off.
public class MouseLock : MonoBehaviour
{
}
