using UnityEngine;
using UnityEngine.UI;

public class ControladorObjetosST : MonoBehaviour
{
    InterfaceInformacaoTutorial interfaces;
    public GameObject ponteiras;
    public GameObject amostra;
    public GameObject swab;
    public GameObject vortex;
    public GameObject centrifuga;
    public GameObject infoInterface;
    trigger tPonteiras;
    trigger tAmostra;
    trigger tSwab;
    trigger tVortex;
    trigger tCentrifuga;
    public GameObject tituloObjeto;
    public Text textoTitulo;
    // Start is called before the first frame update
    void Start()
    {
        tituloObjeto.SetActive(false);
        interfaces = gameObject.GetComponent<InterfaceInformacaoTutorial>();
        tPonteiras = ponteiras.AddComponent<trigger>();
        tAmostra = amostra.AddComponent<trigger>();
        tSwab = swab.AddComponent<trigger>();
        tVortex = vortex.AddComponent<trigger>();
        tCentrifuga = centrifuga.AddComponent<trigger>();
    }

    // Update is called once per frame
    void Update()
    {
        // A target farther than 1.5 units falls through to the next object, and finally to the
        // hiding branch.
        if(tPonteiras.getAlvo() && Vector3.Distance(Camera.main.transform.position, ponteiras.transform.position) <= 1.5) {
            if (Input.GetKeyUp(KeyCode.I)) {
                // The lowercase key identifies the object to InterfaceInfo; the capitalized string
                // below is only the displayed title.
                interfaces.InterfaceInfo("ponteiras");
            }
            tituloObjeto.SetActive(true);
            textoTitulo.text = "Ponteiras";
            infoInterface.SetActive(true);
        } else if(tAmostra.getAlvo() && Vector3.Distance(Camera.main.transform.position, amostra.transform.position) <= 1.5) {
            if (Input.GetKeyUp(KeyCode.I)) {
                interfaces.InterfaceInfo("amostra");
            }
            tituloObjeto.SetActive(true);
            textoTitulo.text = "Amostra";
            infoInterface.SetActive(true);
        } else if (tSwab.getAlvo() && Vector3.Distance(Camera.main.transform.position, swab.transform.position) <= 1.5) {
            if (Input.GetKeyUp(KeyCode.I)) {
                interfaces.InterfaceInfo("swab");
            }
            tituloObjeto.SetActive(true);
            textoTitulo.text = "Swab";
            infoInterface.SetActive(true);
        } else if (tVortex.getAlvo() && Vector3.Distance(Camera.main.transform.position, vortex.transform.position) <= 1.5) {
            if (Input.GetKeyUp(KeyCode.I)) {
                interfaces.InterfaceInfo("vortex");
            }
            tituloObjeto.SetActive(true);
            textoTitulo.text = "Vortex";
            infoInterface.SetActive(true);
        } else if (tCentrifuga.getAlvo() && Vector3.Distance(Camera.main.transform.position, centrifuga.transform.position) <= 1.5) {
            if (Input.GetKeyUp(KeyCode.I)) {
                interfaces.InterfaceInfo("centrifuga");
            }
            tituloObjeto.SetActive(true);
            textoTitulo.text = "Centrifuga";
            infoInterface.SetActive(true);
        } else {
            tituloObjeto.SetActive(false);
            infoInterface.SetActive(false);
        }
    }
}
