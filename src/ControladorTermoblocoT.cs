using UnityEngine;

public class ControladorTermoblocoT : MonoBehaviour
{
    private GameObject termobloco3d, microtubos;
    private TermoblocoTutorial termobloco;
    private InterfacesTutorial interfaceT;

    void Start()
    {
        interfaceT = gameObject.GetComponent<InterfacesTutorial>();
        // The object is looked up before it is deactivated, because FindGameObjectWithTag does not
        // return inactive objects, and the reference is kept for later SetActive(true).
        microtubos = GameObject.FindGameObjectWithTag("mtTermoBloco");
        microtubos.SetActive(false);
        termobloco3d = GameObject.FindGameObjectWithTag("termobloco");
        termobloco = termobloco3d.AddComponent<TermoblocoTutorial>();
        termobloco3d.AddComponent<trigger>();
    }

    void Update()
    {
        if(termobloco.GetEmUso())
        {
            // The display receives the time before ContarTempo subtracts this frame's delta, so it
            // shows the value from the start of the frame.
            interfaceT.AtivarTempo(termobloco.GetTempo());
            termobloco.ContarTempo();
        }

        if(termobloco3d.GetComponent<trigger>().getAlvo() && Vector3.Distance(Camera.main.transform.position, termobloco3d.transform.position) <= 1.5f)
        {
            interfaceT.InterfaceTermobloco(true);

            if(Input.GetKeyUp(KeyCode.I))
            {
                interfaceT.InterfaceInfo("termobloco");
            }
            if(Input.GetKeyUp(KeyCode.R))
            {
                // Pressing R while the block is already running sets the same flag again, so the
                // countdown continues without restarting.
                termobloco.Utilizar();
            }
        }
        else
        {
            interfaceT.InterfaceTermobloco(false);
        }
    }

    public bool verificarInteracao()
    {
        return termobloco3d.GetComponent<trigger>().getAlvo();
    }
    public bool verificarUtilizacao()
    {
        return termobloco.GetEmUso();
    }
    public void ColocarMicrotubos()
    {
        microtubos.SetActive(true);
        termobloco.ColocarConteudo();
    }
    public void RetirarMicrotubos()
    {
        microtubos.SetActive(false);
        termobloco.RemoverConteudo();
    }
    public void utilizar()
    {
        termobloco.Utilizar();
    }
    public bool GetTemMicrotubos()
    {
        if(termobloco.GetQtMicrotubos() > 0)
        {
            return true;
        }
        return false;
    }

    public GameObject GetTermobloco()
    {
        return termobloco3d;
    }
}
