/*
 * Finds the tagged pipette holder and table pipette at start and attaches holder state and a
 * trigger to the holder. Each frame it shows or hides the pipette prompt based on aim and distance
 * from the main camera. Interagir switches between taking and returning the pipette according to
 * the holder's state, and keeps the table model's visibility in step with it.
 */
using UnityEngine;

public class ControladorPortaPipeta : MonoBehaviour
{
    private InterfacesTutorial interfaces;
    private GameObject portaPipeta3d, pipetaMesa;
    private PortaPipeta portaPipeta;
    private bool movPipeta;

    void Start()
    {
        interfaces = gameObject.GetComponent<InterfacesTutorial>();
        portaPipeta3d = GameObject.FindGameObjectWithTag("PortaPipeta");
        pipetaMesa = GameObject.FindGameObjectWithTag("PipetaMesa");
        // The holder state component is only attached here, so Interagir and the private take and
        // return methods depend on Start having run first.
        portaPipeta = portaPipeta3d.AddComponent<PortaPipeta>();
        portaPipeta3d.AddComponent<trigger>();
    }

    // Update is called once per frame
    void Update()
    {
        MostrarInterface();
    }

    public bool GetMovPipeta()
    {
        return movPipeta;
    }

    public void MostrarInterface()
    {
        // The prompt needs both conditions: the holder is targeted through its trigger, and the
        // main camera is within 1.5 units of it.
        if(portaPipeta3d.GetComponent<trigger>().getAlvo() && Vector3.Distance(Camera.main.transform.position, portaPipeta3d.transform.position) <= 1.5f)
        {
            if(Input.GetKeyUp(KeyCode.I))
            {
                interfaces.InterfaceInfo("pipeta");
            }
            else
            {
                interfaces.MostrarPipeta(true);
                // movPipeta becomes true the first frame the prompt is shown, and nothing in this
                // class sets it back to false.
                movPipeta = true;
            }   
        }
        else
        {
            interfaces.MostrarPipeta(false);
        }
    }

    public void Interagir()
    {
        if(portaPipeta.GetContemPipeta())
        {
            RetirarPipeta();
        }
        else
        {
            ColocarPipeta();
        }
    }
    private void RetirarPipeta()
    {
        // The equip hint is shown before the holder is marked empty and the table pipette is
        // hidden, so the three states change together in one call.
        interfaces.EquiparPipeta();
        portaPipeta.RetirarPipeta();
        pipetaMesa.SetActive(false);
    }
    private void ColocarPipeta()
    {
        portaPipeta.ColocarPipeta();
        pipetaMesa.SetActive(true);
    }

    public GameObject GetPortaPipeta()
    {
        return portaPipeta3d;
    }
}
