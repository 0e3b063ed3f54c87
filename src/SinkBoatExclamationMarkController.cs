/*
 * A MonoBehaviour whose trigger-enter callback takes no action when colliders enter.
 */
using UnityEngine;

public class SinkBoatExclamationMarkController : MonoBehaviour
{
    private void OnTriggerEnter(Collider obj)
    {
    }
}
