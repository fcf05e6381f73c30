/*
 * Keeps flags that the engine's mouse and trigger messages set on this object, for other scripts
 * to read through the getters and overwrite through the setters. alvo follows OnMouseEnter and
 * OnMouseExit. A trigger enter records the other object and its name, and an exit clears the name
 * and the flag but keeps objetoColisor.
 */
using UnityEngine;

/// <summary>
/// Tells whether the centre cursor is on this object and which object touches it.
/// </summary>
public class trigger : MonoBehaviour
{
    private bool alvo;
    private string colisor = string.Empty;
    private GameObject objetoColisor;
    private bool estaColidindo;

    void OnMouseEnter()
    {
        alvo = true;
    }

    void OnMouseExit()
    {
        alvo = false;
    }

    void OnTriggerEnter(Collider other)
    {
        colisor = other.gameObject.name;
        objetoColisor = other.gameObject;
        estaColidindo = true;
    }

    void OnTriggerExit(Collider other)
    {
        colisor = string.Empty;
        estaColidindo = false;
    }

    public bool getAlvo()
    {
        return alvo;
    }
    public void SetAlvo(bool alvo)
    {
        this.alvo = alvo;
    }
    public string getColisor()
    {
        return colisor;
    }
    public void SetColisor(string colisor)
    {
        this.colisor = colisor;
    }
    public GameObject GetObjetoColisor()
    {
        return objetoColisor;
    }
    public bool getEstaColidindo()
    {
        return estaColidindo;
    }
}
