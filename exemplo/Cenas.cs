// Stands in for the engine's scene files: builds the game's five scenes in code, as
// shared/CENAS.md lists them (objects, tags, scripts and the values set on their public fields).
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Turns a scene name into objects of the current scene in three passes. First it creates every
/// listed object with its tag and components. Then it sets the values listed for chosen fields.
/// Last, it gives a new object to each still-empty field whose type is in tiposPreenchidos. Each
/// call builds the scene from nothing, and only qtObjetos is shared between calls, reset by
/// Construir.
/// </summary>
public static class Cenas
{
    /// <summary>
    /// An object of a scene: name, tag and components, in the order they are added.
    /// </summary>
    private class Obj
    {
        /// <summary>
        /// A null tag leaves the new object's default tag in place, because Construir assigns it
        /// with ??.
        /// </summary>
        public string nome, tag;
        /// <summary>
        /// Components are added in array order, and Construir collects them in that same order, so
        /// field values go to the first component with a matching type name.
        /// </summary>
        public Type[] componentes;
        /// <summary>
        /// With no types given, params yields an empty array and the object gets no components.
        /// </summary>
        public Obj(string nome, string tag, params Type[] componentes)
        {
            this.nome = nome;
            this.tag = tag;
            this.componentes = componentes;
        }
    }

    /// <summary>
    /// What Descrever returns for one scene: objects are created in list order, which fixes their x
    /// positions (see Criar) and which object a lookup by name finds first.
    /// </summary>
    private class Descricao
    {
        public List<Obj> objetos = new List<Obj>();
        /// <summary>
        /// "Script.campo": an object's name, an array of names, or the size of an array to fill in.
        /// </summary>
        public Dictionary<string, object> campos = new Dictionary<string, object>();
    }

    /// <summary>
    /// Only fields whose declared type equals one of these exactly, or arrays of one, are filled by
    /// Construir's last pass; Array.IndexOf compares the Type objects, so a derived type does not
    /// match.
    /// </summary>
    private static readonly Type[] tiposPreenchidos = { typeof(GameObject), typeof(Text), typeof(Image), typeof(Material), typeof(Sprite), typeof(Texture2D) };
    /// <summary>
    /// Counts the objects made for the scene being built, including those Novo adds for empty
    /// fields; it sets each object's x position.
    /// </summary>
    private static int qtObjetos;

    /// <summary>
    /// Both bounds are inclusive: Nomes("liquido", 1, 4) gives liquido1, liquido2, liquido3,
    /// liquido4; with de greater than ate the array is empty.
    /// </summary>
    private static string[] Nomes(string prefixo, int de, int ate)
    {
        List<string> nomes = new List<string>();
        for (int i = de; i <= ate; i++)
        {
            nomes.Add(prefixo + i);
        }
        return nomes.ToArray();
    }

    /// <summary>
    /// All these objects share the one componentes array, which Construir only reads.
    /// </summary>
    private static void Varios(Descricao cena, string[] nomes, string tag, params Type[] componentes)
    {
        foreach (string nome in nomes)
        {
            cena.objetos.Add(new Obj(nome, tag, componentes));
        }
    }

    /// <summary>
    /// Field keys are "Class.field", with the class matched by simple type name. A string value
    /// names one object, a string[] names one object per element, and an int gives an empty array
    /// of that length for the last pass to fill.
    /// </summary>
    private static Descricao Descrever(string nome)
    {
        Descricao c = new Descricao();
        Type camera = typeof(Camera);
        switch (nome)
        {
            case "Inicio":
                // Objects given a null tag keep whatever tag a new GameObject has.
                c.objetos.Add(new Obj("Main Camera", "MainCamera", camera, typeof(CameraInterfaces)));
                c.objetos.Add(new Obj("Menu", null, typeof(ControladorMenu)));
                c.objetos.Add(new Obj("botaoSair", null, typeof(Botao)));
                c.objetos.Add(new Obj("progresso", null, typeof(Text), typeof(SliderValuePass)));
                c.objetos.Add(new Obj("icone", null, typeof(JustRotate)));
                break;
            case "Tutorial":
                c.objetos.Add(new Obj("Main Camera", "MainCamera", camera));
                c.objetos.Add(new Obj("Player", "Player", typeof(Rigidbody), typeof(PersonagemTutorial)));
                c.objetos.Add(new Obj("objControlador", "objControlador", typeof(ObjectPoolTutorial), typeof(BancoTexturasTutorial),
                    typeof(InterfacesTutorial), typeof(InterfaceInformacaoTutorial), typeof(InterfacesMissao), typeof(Rosa),
                    typeof(ControladorObjetosST), typeof(ControladorSalaTreinamento)));
                c.objetos.Add(new Obj("LuzVerde", "LuzVerde", typeof(Iluminacao)));
                c.objetos.Add(new Obj("LuzC", "LuzC"));
                c.objetos.Add(new Obj("Lixeira", "Lixeira", typeof(Lixeira)));
                c.objetos.Add(new Obj("PortaPonteiras", "PortaPonteira"));
                c.objetos.Add(new Obj("ponteiraMesa", "ponteiraMesa"));
                c.objetos.Add(new Obj("pipetaMao", "PipetaMao"));
                c.objetos.Add(new Obj("ponteira", "Ponteira", typeof(MeshRenderer)));
                c.objetos.Add(new Obj("microtuboMao", "MicrotuboMao"));
                c.objetos.Add(new Obj("portaMicrotubo", "portaMicrotubo"));
                // Creates microtubo1 to microtubo3, all tagged ex and with no components.
                Varios(c, Nomes("microtubo", 1, 3), "ex");
                Varios(c, Nomes("liquido", 1, 3), "liquidoMt", typeof(MeshRenderer));
                c.objetos.Add(new Obj("Solucao", "Solucao"));
                c.objetos.Add(new Obj("PortaPipeta", "PortaPipeta"));
                c.objetos.Add(new Obj("PipetaMesa", "PipetaMesa"));
                c.objetos.Add(new Obj("mtTermoBloco", "mtTermoBloco"));
                c.objetos.Add(new Obj("termobloco", "termobloco"));
                // With no types after the tag, these objects are created bare;
                // ControladorObjetosST's fields amostra, swab, vortex and centrifuga are pointed
                // at them just below.
                Varios(c, new[] { "corpo", "amostra", "swab", "vortex", "centrifuga" }, null);
                // Each value names an object created above; the field gets that object or its
                // component of the field's type, depending on the field's type (see Valor).
                c.campos["ObjectPoolTutorial.pipetaMao"] = "pipetaMao";
                c.campos["ObjectPoolTutorial.ponteiraMao"] = "ponteira";
                c.campos["ControladorObjetosST.ponteiras"] = "PortaPonteiras";
                // Field and object share the name here, so "ControladorObjetosST.swab" gets the
                // object swab.
                foreach (string campo in new[] { "amostra", "swab", "vortex", "centrifuga" })
                {
                    c.campos["ControladorObjetosST." + campo] = campo;
                }
                break;
            case "Crime":
                // The same fourteen names both create the item objects and, as a string array,
                // fill Item.itens with them in this order.
                string[] itens = { "faca", "cigarro", "saliva", "unha", "talheres", "copo", "prato", "garrafa", "celular", "livro", "chaves", "carteira", "vaso", "controle" };
                c.objetos.Add(new Obj("Main Camera", "MainCamera", camera));
                c.objetos.Add(new Obj("Player", "Player", typeof(Rigidbody), typeof(PersonagemScript)));
                c.objetos.Add(new Obj("UIControlador", "UIControlador", typeof(NPCs), typeof(BarraIcone), typeof(Item), typeof(InterfacesCrime)));
                Varios(c, itens, null);
                c.campos["Item.itens"] = itens;
                // An int makes an empty array of that length. If the element type is in
                // tiposPreenchidos, Construir's last pass fills the ten null slots with new
                // objects named Item.textoItensVerticais[0] to Item.textoItensVerticais[9].
                c.campos["Item.textoItensVerticais"] = 10;
                c.campos["InterfacesCrime.secoes"] = 3;
                c.campos["InterfacesCrime.secoesSaibaMais"] = 3;
                break;
            case "Laboratorio":
                // The seven reagent objects; Interfaces.imagensSolucoes gets one entry per name,
                // in this order.
                string[] solucoes = { "SolucaoLiseCelular", "SolucaoPrecipitacao", "SolucaoLiseProteica", "SolucaoRNAse", "SolucaoIsopropanol", "SolucaoEthanol", "SolucaoReidratacaoDNA" };
                c.objetos.Add(new Obj("Main Camera", "MainCamera", camera));
                c.objetos.Add(new Obj("Player", "Player", typeof(Rigidbody), typeof(Personagem)));
                c.objetos.Add(new Obj("UIControlador", "UIControlador", typeof(Interfaces), typeof(InterfaceInformacao), typeof(Quest), typeof(Menu), typeof(UIFinalizacao)));
                Varios(c, solucoes, null);
                c.objetos.Add(new Obj("objControlador", null, typeof(BancoTexturas), typeof(ControladorLaboratorio)));
                c.objetos.Add(new Obj("LuzVerde", "LuzVerde"));
                c.objetos.Add(new Obj("Lixeira", "Lixeira", typeof(Lixeira), typeof(DescartePonteiras)));
                c.objetos.Add(new Obj("PortaPonteiras", "PortaPonteira"));
                c.objetos.Add(new Obj("ponteira", null, typeof(MeshRenderer)));
                Varios(c, new[] { "pipeta", "pipetaMesa", "portaPipeta" }, null);
                // liquido1 to liquido4 get a MeshRenderer each; they are also the four entries of
                // ControladorLaboratorio.microtubo set further down.
                Varios(c, Nomes("liquido", 1, 4), null, typeof(MeshRenderer));
                Varios(c, Nomes("microtubo", 1, 4), null);
                Varios(c, new[] { "microtuboMao", "portaMicrotubos" }, null);
                Varios(c, Nomes("algodao", 1, 4), null);
                // solucao0 to solucao6: seven names, counted from zero.
                Varios(c, Nomes("solucao", 0, 6), null);
                Varios(c, Nomes("Solucaosolucao", 0, 6), null);
                Varios(c, Nomes("swab", 1, 3), null);
                Varios(c, Nomes("algodaoSwab", 1, 3), null);
                Varios(c, new[] { "swabMao", "algodaoMao", "portaSwab", "amostra", "amostraNivel1", "amostraNivel2", "amostraNivel3" }, null);
                c.objetos.Add(new Obj("becker", null, typeof(Vidraria)));
                c.campos["Interfaces.imagensSolucoes"] = solucoes;
                c.campos["Menu.secoes"] = 3;
                c.campos["Menu.secoesSaibaMais"] = 3;
                // An entry is a field name alone when field and object share the name, or
                // field=object when they differ.
                string[] camposLaboratorio = { "ponteira", "pipeta", "pipetaMesa", "portaPipeta", "microtuboMao", "portaMicrotubos",
                    "swabMao", "portaSwab", "objAmostra=amostra", "swabAlgodaoMao=algodaoMao" };
                foreach (string campo in camposLaboratorio)
                {
                    string[] partes = campo.Split('=');
                    // For "objAmostra=amostra" partes is [objAmostra, amostra], so the field
                    // objAmostra gets the object amostra; for "pipeta" partes has one element,
                    // used as both the field and the object name.
                    c.campos["ControladorLaboratorio." + partes[0]] = partes[partes.Length - 1];
                }
                // String arrays become arrays of objects in the same order: microtubo[0] is
                // liquido1 and microtuboExterno[0] is microtubo1, so index i pairs a tube's liquid
                // with the tube.
                c.campos["ControladorLaboratorio.microtubo"] = Nomes("liquido", 1, 4);
                c.campos["ControladorLaboratorio.microtuboExterno"] = Nomes("microtubo", 1, 4);
                c.campos["ControladorLaboratorio.swabAlgodaoMicrotubo"] = Nomes("algodao", 1, 4);
                c.campos["ControladorLaboratorio.objetoSolucao"] = Nomes("solucao", 0, 6);
                c.campos["ControladorLaboratorio.swabMesa"] = Nomes("swab", 1, 3);
                c.campos["ControladorLaboratorio.swabAlgodaoMesa"] = Nomes("algodaoSwab", 1, 3);
                // amostraNivel1 to amostraNivel3; ControladorLaboratorio.Start reads indices 0 to
                // 2, so this array must keep at least three entries.
                c.campos["ControladorLaboratorio.liquidoAmostra"] = Nomes("amostraNivel", 1, 3);
                break;
            case "Desfecho":
                // The same arrays create the buttons and fill MenuDesfecho.botoes and
                // SuspeitosDesfecho.botoes, so button order and field order match.
                string[] menu = { "botaoSolucao", "botaoSuspeitos", "botaoResultados" };
                string[] suspeitos = { "botaoIan", "botaoAmanda", "botaoAurelio", "botaoMarcelo" };
                c.objetos.Add(new Obj("Main Camera", "MainCamera", camera, typeof(CameraInterfaces)));
                c.objetos.Add(new Obj("Desfecho", null, typeof(MenuDesfecho), typeof(SuspeitosDesfecho), typeof(ResultadoFinal)));
                Varios(c, menu, null, typeof(Image), typeof(BotaoMenuDesfecho));
                Varios(c, suspeitos, null, typeof(Image), typeof(BotaoMenuDesfecho));
                Varios(c, new[] { "acusarIan", "acusarAmanda", "acusarAurelio", "acusarMarcelo" }, null, typeof(Image), typeof(BotaoMenuDesfecho));
                c.campos["MenuDesfecho.botoes"] = menu;
                c.campos["SuspeitosDesfecho.botoes"] = suspeitos;
                break;
            // An unknown name yields no description, and the scene is left with no objects because
            // Carregar clears them before calling the builder.
            default:
                return null;
        }
        return c;
    }

    /// <summary>
    /// Builds the named scene into the engine's loaded scene; the stand-in calls it on every load.
    /// </summary>
    public static void Construir(string nome)
    {
        Console.WriteLine("cena: " + nome);
        Descricao cena = Descrever(nome);
        if (cena == null)
        {
            Console.WriteLine("cena desconhecida: " + nome);
            return;
        }
        // Restarting the count puts this scene's first object at x = 0, the next at x = 10, and so
        // on.
        qtObjetos = 0;
        // Every component added, the engine's own included, in creation order; later lookups take
        // the first match.
        List<Component> scripts = new List<Component>();
        foreach (Obj o in cena.objetos)
        {
            GameObject objeto = Criar(o.nome);
            objeto.tag = o.tag ?? objeto.tag;
            foreach (Type tipo in o.componentes)
            {
                scripts.Add(Adicionar(objeto, tipo));
            }
        }
        // This pass runs after all objects exist, so a field may name an object listed after its
        // own script's object.
        foreach (KeyValuePair<string, object> campo in cena.campos)
        {
            string[] partes = campo.Key.Split('.');
            // The class part is compared with each added component's simple type name, and the
            // first match in creation order receives the value.
            Component script = scripts.Find(s => s.GetType().Name == partes[0]);
            // GetField with only a name finds public fields only.
            FieldInfo f = script.GetType().GetField(partes[1]);
            f.SetValue(script, Valor(f.FieldType, campo.Value));
        }
        // Every public field still empty gets an object of its own, named after the class and field.
        foreach (Component script in scripts.FindAll(s => s is MonoBehaviour))
        {
            // Only public instance fields are visited. Fields set from campos are no longer null
            // and are left alone, and an array field left null stays null because only existing
            // arrays get their empty slots filled.
            foreach (FieldInfo f in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                string nomeCampo = script.GetType().Name + "." + f.Name;
                // For example, a public Text field of Menu with no listed value gets a new object
                // named "Menu.<field>" that carries a Text.
                if (Array.IndexOf(tiposPreenchidos, f.FieldType) >= 0 && f.GetValue(script) == null)
                {
                    f.SetValue(script, Novo(f.FieldType, nomeCampo));
                }
                else if (f.FieldType.IsArray && Array.IndexOf(tiposPreenchidos, f.FieldType.GetElementType()) >= 0 && f.GetValue(script) != null)
                {
                    Array arranjo = (Array)f.GetValue(script);
                    for (int i = 0; i < arranjo.Length; i++)
                    {
                        if (arranjo.GetValue(i) == null)
                        {
                            // Slot names carry the index; Menu.secoes = 3 gives slots named
                            // "Menu.secoes[0]" to "Menu.secoes[2]" when they are filled.
                            arranjo.SetValue(Novo(f.FieldType.GetElementType(), nomeCampo + "[" + i + "]"), i);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Places each new object 10 units further along x than the previous one in this scene: the
    /// first at (0, 0, 0), the third at (20, 0, 0).
    /// </summary>
    private static GameObject Criar(string nome)
    {
        GameObject objeto = new GameObject(nome);
        objeto.transform.position = new Vector3(10 * qtObjetos, 0, 0);
        qtObjetos++;
        return objeto;
    }

    private static Component Adicionar(GameObject objeto, Type tipo)
    {
        // AddComponent<T> is called through reflection because the component type is only known at
        // run time; the result is cast back to Component.
        return (Component)typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(tipo).Invoke(objeto, null);
    }

    /// <summary>
    /// A named object (or its component of the field's type), an array of them, or an empty array
    /// of the given size.
    /// </summary>
    private static object Valor(Type tipo, object valor)
    {
        // An int is a length: an array of that many null elements, so 3 for Menu.secoes gives
        // three empty slots.
        if (valor is int tamanho)
        {
            return Array.CreateInstance(tipo.GetElementType(), tamanho);
        }
        // Each name is converted with the element type, so a Text[] gets each named object's Text
        // and a GameObject[] gets the objects themselves.
        if (valor is string[] nomes)
        {
            Array arranjo = Array.CreateInstance(tipo.GetElementType(), nomes.Length);
            for (int i = 0; i < nomes.Length; i++)
            {
                arranjo.SetValue(Valor(tipo.GetElementType(), nomes[i]), i);
            }
            return arranjo;
        }
        // The name is looked up in the scene's object list, and the first object with that name is
        // used.
        GameObject objeto = Cena.objetos.Find(o => o.name == (string)valor);
        if (tipo == typeof(GameObject))
        {
            return objeto;
        }
        // For a component type, this returns the object's first component that is an instance of
        // it. If the object has none, the result is null, and Construir's last pass then puts a
        // new object in a field or slot whose type is in tiposPreenchidos.
        return objeto.componentes.Find(c => tipo.IsInstanceOfType(c));
    }

    /// <summary>
    /// A new object for an empty field: UI panels and texts are objects of the scene, carrying an
    /// Image or a Text; materials, sprites and textures are plain assets.
    /// </summary>
    private static object Novo(Type tipo, string nome)
    {
        // A GameObject field also gets an Image, so empty panels and images are made the same way;
        // an Image field receives the component and a GameObject field receives its object.
        if (tipo == typeof(GameObject) || tipo == typeof(Image))
        {
            Image imagem = Criar(nome).AddComponent<Image>();
            return tipo == typeof(Image) ? imagem : imagem.gameObject;
        }
        if (tipo == typeof(Text))
        {
            return Criar(nome).AddComponent<Text>();
        }
        // The other listed types (Material, Sprite, Texture2D) are made with a parameterless
        // constructor and named after the field, with no object in the scene.
        UnityEngine.Object recurso = (UnityEngine.Object)Activator.CreateInstance(tipo);
        recurso.name = nome;
        return recurso;
    }
}
