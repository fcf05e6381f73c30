/*
 * Exposes two inspector references, pipetaMao and ponteiraMao, for other code to reach; it has no
 * behaviour of its own.
 */
using UnityEngine;

public class ObjectPoolTutorial : MonoBehaviour
{
    public GameObject pipetaMao, ponteiraMao;

    void Start()
    {
        
    }

    void Update()
    {
        
    }
}
