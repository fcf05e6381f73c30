/*
 * While the player holds the pipette, each frame checks whether the tip is in the bin's trigger or
 * touching the tip holder. It shows the matching prompt and, on a mouse release, asks the pipette
 * controller to discard the tip (right button) or attach one (left button). Inicializar must run
 * before the first Update, since it finds the tagged objects and adds the bin's trigger. The two
 * flags record the first success of each action for the mission controller.
 */
using UnityEngine;

public class ControladorDescarte : MonoBehaviour
{
    GameObject portaPonteiras;
    GameObject lixeira;
    ControladorPipetaTutorial controladorPipeta;
    PersonagemTutorial personagem;
    InterfacesTutorial interfaces;
    bool descartou;
    bool equipou;
    // Start is called before the first frame update
    void Start()
    { 
    }

    public void Inicializar(ControladorPipetaTutorial controladorPipeta) {
        portaPonteiras = GameObject.FindGameObjectWithTag("PortaPonteira");
        lixeira = GameObject.FindGameObjectWithTag("Lixeira");
        tL = lixeira.AddComponent<trigger>();
        this.controladorPipeta = controladorPipeta;
        personagem = GameObject.FindGameObjectWithTag("Player").GetComponent<PersonagemTutorial>();
        interfaces = gameObject.GetComponent<InterfacesTutorial>();
    }

    // Update is called once per frame
    void Update()
    {
        // The holder's trigger is read from the holder object rather than added here, so the
        // lookup repeats each frame until one is found.
        if(tPP == null) {
            recuperarTriggers();
        }
        if (personagem.GetObjetoEquipado() == "pipeta")
        {
            VerificarInteracao();
        }
        else
        {
            interfaces.InterfaceDescarte("", false);
        }
    }
    private void VerificarInteracao() {
        // The bin is tested before the holder, so at most one prompt is shown per frame.
        if (GetColisorLixeira() == "ponteira")
        {
            interfaces.InterfaceDescarte("Becker de Descarte", true);
            if (Input.GetMouseButtonUp(1))
            {
                // Returns false when the pipette has no tip, and the flag then keeps its value.
                bool resposta = controladorPipeta.DescartarPonteira();
                if (resposta)
                {
                    descartou = true;
                }
            }
        }
        else if (GetColisorPortaPonteiras() == "corpo")
        {
            interfaces.InterfaceDescarte("Porta Ponteiras", true);
            if (Input.GetMouseButtonUp(0))
            {
                bool resposta = controladorPipeta.AcoplarPonteira();
                if (resposta)
                {
                    equipou = true;
                }
            }
        }
        else
        {
            interfaces.InterfaceDescarte("", false);
        }
    }
    public bool GetDescartou() {
        return this.descartou;
    }
    public bool GetEquipou() {
        return this.equipou;
    }
    trigger tPP;
    trigger tL;
    private void recuperarTriggers() {
        tPP = portaPonteiras.GetComponent<trigger>();
    }
    public string GetColisorLixeira() {
        return tL.getColisor();
    }
    public string GetColisorPortaPonteiras() {
        return tPP.getColisor();
    }
}
