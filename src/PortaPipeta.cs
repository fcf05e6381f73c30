/*
 * Tracks whether the pipette sits in its holder, starting occupied once Start runs; taking and
 * returning set the flag directly.
 */
using UnityEngine;

public class PortaPipeta : MonoBehaviour
{
    private bool contemPipeta;

    void Start()
    {
        contemPipeta = true;   
    }

    public void RetirarPipeta()
    {
        contemPipeta = false;
    }

    public void ColocarPipeta()
    {
        contemPipeta = true;
    }

    public bool GetContemPipeta()
    {
        return contemPipeta;
    }

}
