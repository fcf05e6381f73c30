/*
 * Spins its object about local z at 15 degrees per second.
 */
using UnityEngine;

public class JustRotate : MonoBehaviour {

    void Update () {
        transform.Rotate(15f * Vector3.forward * Time.deltaTime);
    }

}
