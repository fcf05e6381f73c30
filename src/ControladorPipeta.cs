/*
 * Runs the pipette and its tip: picking the pipette up from its holder and putting it back,
 * fitting tips near the tip rack, discarding them at the bin, choosing the volume with the scroll
 * wheel, and drawing or expelling liquid. The ponteira's trigger collider name tells what the tip
 * is touching and drives both the prompts and the choice of liquid. Other code calls
 * VerificarExtracao or VerificarEjecao, may supply the tube liquid through SetLiquidoExtracaoAUX,
 * then sets a pode flag that the next Update consumes once. Holding the pipette writes "pipeta"
 * into Personagem.objetoEquipado, which the microtube controller reads to show its guide light.
 */
using UnityEngine;

/***
 * 
 * Classe para controlar todos os objetos do tipo Pipeta
 * e Ponteira.
 *      
 * Critério extra:
 *      Propriedade:Volume variável (ponteira e pipeta).
 */     
public class ControladorPipeta : MonoBehaviour
{
    private Pipeta pipeta;
    private Ponteira ponteira;
    private GameObject objPipeta;
    private GameObject objPonteira;
    private GameObject objPortaPipeta;
    private GameObject objPipetaMesa;
    private BancoTexturas bancoTexturas;
    /// <summary>
    /// Tip material captured before any liquid texture is applied. It is used to reset the tip
    /// after injecting or discarding.
    /// </summary>
    private Material texturaPadraoPonteira;
    private bool podeEjetar;
    private bool podeExtrair;
    /// <summary>
    /// Liquid name for tube extractions, supplied from outside because the tip's collider name
    /// carries no liquid information for tubes.
    /// </summary>
    private string liquidoExtracaoMicroTubo;
    private Interfaces interfaces;
    private InterfaceInformacao interfaceInfo;
    private GameObject lixeira;
    private GameObject portaPonteira;
    /// <summary>
    /// Starts at 20.6 and is changed by the scroll wheel in steps of 10.3, only while the pipette
    /// is in use.
    /// </summary>
    private float volumeProgramado = 20.6f;

    private void Update()
    {
       
        VerificarDescartePonteira();
        InterfacePipetar();
        if (Input.GetAxis("Mouse ScrollWheel") > 0f) // cima
        {
            // Up adds a step only while below 20.6, and down subtracts one only while above 10.3,
            // so from the start one scroll down reaches about 10.3 and stops further decreases.
            if (pipeta.GetEmUso() && volumeProgramado < 20.6f)
            {
                volumeProgramado += 10.3f;
            }
        }
        else if (Input.GetAxis("Mouse ScrollWheel") < 0f) // baixo
        {
            if (pipeta.GetEmUso() && volumeProgramado > 10.3f)
            {
                volumeProgramado -= 10.3f;
            }
        }
        EquipagemPipeta();
        // Each request runs once and is cleared, so it acts in the frame after the flag is set.
        if (podeExtrair)
        {
            Extracao();
            podeExtrair = false;
        }
        if (podeEjetar)
        {
            Ejecao();
            podeEjetar = false;
        }
    }
    
    /***
     * Função para controlar a ação de pipetar e injetar na interface.
     */
    public void InterfacePipetar()
    {
        if (pipeta.GetEmUso())
        {
            string alvo = objPonteira.GetComponent<trigger>().getColisor();
            // With no contact, the function returns before touching the prompts, so they keep
            // whatever state the last frame gave them.
            if (alvo == string.Empty || alvo == null)
            {
                return;
            }
            else if (alvo.Contains("microtubo") || alvo.ToLower() == "amostra" || alvo.Contains("Solucao"))
            {
                if (!pipeta.GetTemLiquido())
                {
                    interfaces.AtivarPipetar();
                    interfaces.DesativarInjetar();
                }
                else
                {
                    interfaces.AtivarInjetar();
                    interfaces.DesativarPipetar();
                }
            }
            else
            {
                interfaces.DesativarPipetar();
                interfaces.DesativarInjetar();
            }
        }
        else
        {
            interfaces.DesativarPipetar();
            interfaces.DesativarInjetar();
        }
    }

    /***
     * Função para inicializar a classe.
     * 
     * Precondições: Todos os objetos devem ser válidos.
     * 
     * @parametro ponteira um GameObject.
     * @parametro pipeta um GameObject.
     * @parametro pipetaMesa um GameObject.
     * @parametro portaPipeta um GameObject.
     * @parametro bancoTexturas um banco de texturas.
     */
    public void Inicializar(GameObject ponteira, GameObject pipeta, GameObject pipetaMesa, GameObject portaPipeta, BancoTexturas bancoTexturas)
    {
        // Bin and tip rack receive trigger components here, so their getColisor and getAlvo calls
        // depend on this running first.
        lixeira = GameObject.FindGameObjectWithTag("Lixeira");
        portaPonteira = GameObject.FindGameObjectWithTag("PortaPonteira");
        lixeira.AddComponent<trigger>();
        portaPonteira.AddComponent<trigger>();
        interfaces = GameObject.FindGameObjectWithTag("UIControlador").GetComponent<Interfaces>();
        interfaceInfo = GameObject.FindGameObjectWithTag("UIControlador").GetComponent<InterfaceInformacao>();
        texturaPadraoPonteira = ponteira.GetComponent<MeshRenderer>().material;
        objPipeta = pipeta;
        objPipetaMesa = pipetaMesa;
        objPonteira = ponteira;
        objPortaPipeta = portaPipeta;
        this.pipeta = objPipeta.AddComponent<Pipeta>();
        objPonteira.AddComponent<trigger>();
        objPortaPipeta.AddComponent<trigger>();
        this.ponteira = objPonteira.AddComponent<Ponteira>();
        // The tip component is handed to the pipette, which then manages attaching and ejecting
        // it.
        this.pipeta.InstanciarPonteira(this.ponteira);
        // The hand pipette starts hidden, and equipping swaps it with the table copy.
        objPipeta.SetActive(false);
        this.bancoTexturas = bancoTexturas;
    }

    /***
     * Função para controlar a ejetação e colocação da ponteira.
     */
    public void VerificarDescartePonteira()
    {
        if (pipeta.GetEmUso())
        {
            if (pipeta.GetEstaComPonteira())
            {
                if(lixeira.GetComponent<trigger>().getColisor() == "ponteira")
                {
                    if(Input.GetKeyUp(KeyCode.I))
                    {
                        interfaceInfo.InterfaceInfo("ponteiras");
                    }
                    interfaces.AtivarLixeira();
                    interfaces.DesativarUpPonteira();
                    if (Input.GetMouseButton(0))
                    {
                        pipeta.EjetarPonteira();
                        objPonteira.GetComponent<MeshRenderer>().material = texturaPadraoPonteira;
                        objPonteira.SetActive(false);
                        // Resets the bin's recorded collider so that the next frame no longer sees
                        // "ponteira" after the tip is hidden.
                        lixeira.GetComponent<trigger>().SetColisor("NULO");
                    }
                }
                else
                {
                    interfaces.DesativarUpPonteira();
                    interfaces.DesativarLixeira();        
                }    
            }
            else if (Vector3.Distance(Camera.main.transform.position, portaPonteira.transform.position) <= 1)
            {
                if (Input.GetKeyUp(KeyCode.I))
                {
                    interfaceInfo.InterfaceInfo("ponteiras");
                }
                interfaces.AtivarUpPonteira();
                interfaces.DesativarLixeira();
                
                if (Input.GetMouseButton(1))
                {
                    pipeta.AcoplarPonteira();
                    objPonteira.SetActive(true);
                }
            }
            else
            {
                interfaces.DesativarUpPonteira();
                interfaces.DesativarLixeira();
            }
        }
    }

    /***
    * Função para equipar a pipeta.
    */
    public void EquipagemPipeta()
    {
        // aproxima a pipeta todas as vezes que o jogador olha para cima ou para baixo
        Vector3 posicao;
        // Fixed local offset in front of the camera, reapplied every frame.
        posicao.x = 0.084f;
        posicao.y = -0.259f;
        posicao.z = 0.66f;
        objPipeta.transform.localPosition = posicao;
        // The holder must be aimed at within 1.5 units. E equips the pipette if the hands are
        // free, or returns it if the pipette is the item held.
        if (objPortaPipeta.GetComponent<trigger>().getAlvo() &&
            Vector3.Distance(Camera.main.transform.position, objPortaPipeta.transform.position) <= 1.5)
        {
            if (Input.GetKeyUp(KeyCode.I))
            {
                interfaceInfo.InterfaceInfo("pipeta");
            }
            if (!pipeta.GetEmUso())
            {
                interfaces.AtivarEquipavel("Pipeta");
                interfaces.DesativarDesequipar("Pipeta");
            }
            else
            {
                interfaces.DesativarEquipavel("Pipeta");
                interfaces.AtivarDesequipar("Pipeta");
            }
            if (Input.GetKeyUp(KeyCode.E))
            {
                if (!pipeta.GetEmUso() && !Personagem.itemEquipado)
                {
                    objPipeta.SetActive(true);
                    objPipetaMesa.SetActive(false);
                    pipeta.Equipar();
                    // These static fields are shared with the microtube and swab controllers,
                    // which refuse pickups while itemEquipado is true.
                    Personagem.itemEquipado = true;
                    Personagem.objetoEquipado = "pipeta";
                    interfaces.AtivarInterfacePipeta();
                }
                else if (pipeta.GetEmUso() && Personagem.itemEquipado){
                    pipeta.Desequipar();
                    objPipeta.SetActive(false);
                    
                    objPipetaMesa.SetActive(true);
                    Personagem.itemEquipado = false;
                    Personagem.objetoEquipado = string.Empty;
                }
                
                
            }
        }
        else
        {
            interfaces.DesativarEquipavel("Pipeta");
            interfaces.DesativarDesequipar("Pipeta");
        }
    }

    /***
     * Indica quando a pipeta está em contato e dentro do raio de extração.
     * 
     * @retorno true caso a pipeta pode extrair.
     * 
     */
    public bool VerificarExtracao()
    {
        // Extraction needs the pipette in hand, an empty pipette and a tip touching a valid
        // target. VerificarEjecao is the same test but requires liquid.
        if (pipeta.GetEmUso() && !pipeta.GetTemLiquido())
        {
            string alvo = objPonteira.GetComponent<trigger>().getColisor();
            if (alvo.Contains("microtubo") || alvo.ToLower() == "amostra" || alvo.Contains("Solucao"))
            {
                return true;
            }
        }
        return false;
    }

    /***
     * Indica quando a pipeta está em contato e dentro do raio de injeção.
     * 
     * @retorno true caso a pipeta pode injetar.
     */
    public bool VerificarEjecao()
    {
        if (pipeta.GetEmUso() && pipeta.GetTemLiquido())
        {
            string alvo = objPonteira.GetComponent<trigger>().getColisor();
            if (alvo.Contains("microtubo") || alvo.ToLower() == "amostra" || alvo.Contains("Solucao"))
            {
                return true;
            }
        }
        return false;
    }

    public float GetVolumeProgramado()
    {
        return this.volumeProgramado;
    }

    /***
     * Função para solicitar processamento da extração.
     */
    public void Extracao()
    {
        string alvo = objPonteira.GetComponent<trigger>().getColisor();

        // Names of 9 or more characters are cut to 9, so a name such as "microtubo3" becomes
        // "microtubo". "amostra" has 7 characters and is left whole.
        if(alvo.Length >= 9)
        {
            alvo = alvo.Substring(0, 9);

        }
        // The sample always yields "sangue". Tubes use the externally supplied liquid. Solutions
        // use the touched object's full name as the liquid but always show the "liquidoAzul"
        // texture.
        if (alvo.ToLower() == "amostra")
        {
            pipeta.ExtrairLiquido("sangue");
            this.bancoTexturas.RetornaTextura(objPonteira, "sangue");
        }
        else if(alvo.Contains("microtubo"))
        {
            pipeta.ExtrairLiquido(liquidoExtracaoMicroTubo);
            this.bancoTexturas.RetornaTextura(objPonteira, liquidoExtracaoMicroTubo);
        }
        else if(alvo.Contains("Solucao"))
        {
            pipeta.ExtrairLiquido(objPonteira.GetComponent<trigger>().GetObjetoColisor().name);
            this.bancoTexturas.RetornaTextura(objPonteira, "liquidoAzul");
        }
    }

    /***
     * Função para solicitar processamento da injeção.
     */
    public void Ejecao()
    {
        pipeta.InjetarLiquido();
        // After injecting, the tip goes back to its untextured look.
        objPonteira.GetComponent<MeshRenderer>().material = texturaPadraoPonteira;
    }

    /***
     * Informa a necessidade de extração de solução por parte da pipeta.
     */
    public void SetPodeExtrair(bool podeExtrair)
    {
        this.podeExtrair = podeExtrair;
    }

    /***
     * Informa a necessidade de injeção de solução por parte da pipeta.
     */
    public void SetPodeEjetar(bool podeEjetar)
    {
        this.podeEjetar = podeEjetar;
    }

    /***
     * Retorna o tipo de líquido da pipeta.
     * 
     * Precondições: Pipeta contem ponteira.
     * 
     * @retorno o tipo do líquido da pipeta.
     */
    public string GetLiquido()
    {
        return this.pipeta.GetTipoConteudo();
    }

    /***
     * Seta o líquido auxiliar para extração do microtubo.
     * 
     * @parametro liquidoExtracaoMicroTubo o líquido da extração.
     */
    public void SetLiquidoExtracaoAUX(string liquidoExtracaoMicroTubo)
    {
        this.liquidoExtracaoMicroTubo = liquidoExtracaoMicroTubo;
    }

    public bool GetEstaContaminada()
    {
        // Contamination is read from the tip currently registered on the pipette.
        return pipeta.GetPonteira().GetEstaContaminada();
    }
}
