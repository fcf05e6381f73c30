/*
 * Each frame, the pipette holder or the microtube holder can qualify when its trigger reports it
 * as the target and it lies within 1.5 units of the main camera. Releasing E then swaps the held
 * item with that holder: it unequips the item if it is in hand, or equips it if the hands are
 * empty. In both cases the holder controller toggles its own objects. The pipette holder is tested
 * first, so when both qualify the microtube holder is ignored. Inicializar must supply both holder
 * controllers before the first Update.
 */
using UnityEngine;

public class ControladorEquipagem : MonoBehaviour
{
    PersonagemTutorial personagem;
    ControladorPortaPipeta cPortaPipeta;
    ControladorPortaMicrotuboT cPortaMicrotubo;
    bool equipouPipeta;
    // Start is called before the first frame update
    void Start()
    {
        personagem = GameObject.FindGameObjectWithTag("Player").GetComponent<PersonagemTutorial>();
    }

    // Update is called once per frame
    void Update()
    {
        if (cPortaPipeta.GetPortaPipeta().GetComponent<trigger>().getAlvo() && Vector3.Distance(Camera.main.transform.position, cPortaPipeta.GetPortaPipeta().transform.position) <= 1.5)
        {
            if (Input.GetKeyUp(KeyCode.E))
            {
                if (personagem.GetObjetoEquipado() == "pipeta")
                {
                    personagem.Desequipar();
                    cPortaPipeta.Interagir();
                }
                else if (personagem.GetObjetoEquipado() == "")
                {
                    personagem.Equipar("pipeta");
                    // Stays true after the first pipette pickup, even once the pipette is put
                    // back.
                    equipouPipeta = true;
                    cPortaPipeta.Interagir();
                }
            }
        }
        else if (cPortaMicrotubo.GetPortaMicrotubo().GetComponent<trigger>().getAlvo() && Vector3.Distance(Camera.main.transform.position, cPortaMicrotubo.GetPortaMicrotubo().transform.position) <= 1.5)
        {
            if (Input.GetKeyUp(KeyCode.E))
            {
                if (personagem.GetObjetoEquipado() == "microtubo")
                {
                    personagem.Desequipar();
                    cPortaMicrotubo.Interagir();
                }
                else if (personagem.GetObjetoEquipado() == "")
                {
                    personagem.Equipar("microtubo");
                    cPortaMicrotubo.Interagir();
                }
            }
        }
    }
    public void Inicializar(ControladorPortaPipeta cPortaPipeta, ControladorPortaMicrotuboT cPortaMicrotubo) {
        this.cPortaPipeta = cPortaPipeta;
        this.cPortaMicrotubo = cPortaMicrotubo;
    }
    public bool GetEquipouPipeta() {
        return equipouPipeta;
    }
    public bool GetMovPipeta() {
        return cPortaPipeta.GetMovPipeta();
    }
}
