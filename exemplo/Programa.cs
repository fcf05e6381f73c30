// Stands in for the engine's player loop and input devices: loads scene Inicio, runs its first
// frame, then plays the commands of shared/EXEMPLO.md read from standard input, one a line.
using System;
using System.Globalization;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Reads one command per line; each one steps frames, feeds input or messages into the scene, or
/// prints what it finds. mirado is the only state kept between commands.
/// </summary>
public static class Programa
{
    /// <summary>
    /// The object under the centre cursor.
    /// </summary>
    private static GameObject mirado;

    /// <summary>
    /// Stops at the end of input or once Application.encerrou is set; the flag is checked before
    /// each read, so a quit ends the run without reading more lines.
    /// </summary>
    public static void Main()
    {
        Iniciar();
        string linha;
        while (!Application.encerrou && (linha = Console.ReadLine()) != null)
        {
            // A mistyped argument says so, and the game goes on.
            try
            {
                // Bad numbers (FormatException), unknown key names or a missing first argument
                // (ArgumentException, which covers ArgumentNullException) and a missing second
                // argument (IndexOutOfRangeException) end only this command; other exceptions are
                // not caught here.
                Executar(linha);
            }
            catch (Exception e) when (e is FormatException || e is ArgumentException || e is IndexOutOfRangeException)
            {
                Console.WriteLine("comando inválido: " + linha);
            }
        }
    }

    public static void Iniciar()
    {
        // The builder must be set before the first load, since Carregar calls it for every scene.
        UnityEngine.Cena.construtor = Cenas.Construir;
        // Loading also runs one frame, so the start scene's scripts get Start and one Update
        // before any command.
        Executar("cena Inicio");
    }

    public static void Executar(string linha)
    {
        // Runs of spaces count as a single separator.
        string[] p = linha.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
        // Blank lines and lines starting with # do nothing.
        if (p.Length == 0 || p[0].StartsWith("#"))
        {
            return;
        }
        string a1 = p.Length > 1 ? p[1] : null;
        // An object's name may hold spaces where it is the command's only argument.
        string resto = p.Length > 1 ? string.Join(" ", p, 1, p.Length - 1) : null;
        switch (p[0])
        {
            case "quadros":
                // Without an argument, one frame runs.
                Quadros(a1 == null ? 1 : int.Parse(a1));
                break;
            case "espera":
                // Seconds become whole frames: with a frame length of 0.02, "espera 0.5" runs 25
                // frames; Math.Round sends exact halves to the even number.
                Quadros((int)Math.Round(double.Parse(a1, CultureInfo.InvariantCulture) / Time.duracaoQuadro));
                break;
            case "tecla":
                // The key counts as released for one frame: Quadro clears the frame's input when
                // it ends, so one round of Update sees it.
                Input.teclasSoltas.Add(Enum.Parse<KeyCode>(a1));
                Quadros(1);
                break;
            case "clique":
                // Button numbers follow Input.GetMouseButtonUp: the lab reads 1 to draw liquid and
                // 0 to dispense it.
                Input.botoesSoltos.Add(int.Parse(a1));
                Quadros(1);
                break;
            case "rola":
                Input.eixos["Mouse ScrollWheel"] = float.Parse(a1, CultureInfo.InvariantCulture);
                Quadros(1);
                break;
            case "vai":
                // Moves only the camera, to the object's position; no frame runs.
                Com(resto, o => Camera.main.transform.position = o.transform.position);
                break;
            case "mira":
                // A scene load empties the object list, so the old target gets OnMouseExit only if
                // it is still in the scene.
                if (mirado != null && UnityEngine.Cena.objetos.Contains(mirado))
                {
                    mirado.SendMessage("OnMouseExit");
                }
                mirado = null;
                // Without an argument the target is just cleared: resto is null, so the empty name
                // is looked up with the not-found message turned off.
                Com(resto ?? "", o => { mirado = o; o.SendMessage("OnMouseEnter"); }, resto == null);
                break;
            case "toca":
            case "separa":
                string mensagem = p[0] == "toca" ? "OnTriggerEnter" : "OnTriggerExit";
                // Each object gets the message with the other's collider. The second name is read
                // only when the first object is found, and a missing one raises
                // IndexOutOfRangeException, which Main reports.
                Com(a1, a => Com(p[2], b =>
                {
                    a.SendMessage(mensagem, Colisor(b));
                    b.SendMessage(mensagem, Colisor(a));
                }));
                break;
            case "chama":
                // Everything after the method name is one argument, spaces included; with none, a
                // method without parameters is sought.
                Com(a1, o => Chamar(o, p[2], p.Length > 3 ? string.Join(" ", p, 3, p.Length - 3) : null));
                break;
            case "cena":
                // One frame follows, so the new scene's scripts get Start and a first Update.
                UnityEngine.Cena.Carregar(a1);
                Quadros(1);
                break;
            case "ver":
                Com(resto, Ver);
                break;
            case "tela":
                // Lists only active objects that carry a Text.
                Console.WriteLine("cena " + UnityEngine.Cena.nome + ", timeScale " + Time.timeScale + ", cursor " + Cursor.lockState + (Cursor.visible ? ", visível" : ", oculto"));
                foreach (GameObject o in UnityEngine.Cena.objetos)
                {
                    Text t = o.GetComponent<Text>();
                    if (o.activeSelf && t != null)
                    {
                        Console.WriteLine("  " + o.name + ": " + t.text);
                    }
                }
                break;
            default:
                Console.WriteLine("comando desconhecido: " + p[0]);
                break;
        }
    }

    private static void Quadros(int n)
    {
        // Stops early when the game quits during a frame; n of zero or less runs no frame.
        for (int i = 0; i < n && !Application.encerrou; i++)
        {
            UnityEngine.Cena.Quadro();
        }
    }

    /// <summary>
    /// Runs the action on the named object of the scene, or says that there is none.
    /// </summary>
    private static void Com(string nome, Action<GameObject> acao, bool nenhum = false)
    {
        // The first object with that name, in creation order.
        GameObject objeto = UnityEngine.Cena.objetos.Find(o => o.name == nome);
        if (objeto != null)
        {
            acao(objeto);
        }
        else if (!nenhum)
        {
            Console.WriteLine("objeto desconhecido: " + nome);
        }
    }

    private static Collider Colisor(GameObject objeto)
    {
        // An object without a collider gets a BoxCollider, which later calls find and reuse.
        return objeto.GetComponent<Collider>() ?? objeto.AddComponent<BoxCollider>();
    }

    /// <summary>
    /// A UI event: calls the public method on the object's component that has it, with the
    /// argument as a number when it parses as one, else as text.
    /// </summary>
    private static void Chamar(GameObject objeto, string nomeMetodo, string argumento)
    {
        // A method matches when it takes no parameters, or exactly one when an argument is given;
        // the first such method on the first component that has one is called.
        int qtParametros = argumento == null ? 0 : 1;
        foreach (Component c in objeto.componentes)
        {
            foreach (MethodInfo m in c.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance))
            {
                if (m.Name == nomeMetodo && m.GetParameters().Length == qtParametros)
                {
                    object[] argumentos = null;
                    if (argumento != null)
                    {
                        double numero;
                        // "3" parses to 3.0 and becomes 3 for an int parameter or "3" for a string
                        // one; "abc" stays text, and converting it to a number type throws
                        // FormatException, which Main reports as an invalid command.
                        object valor = double.TryParse(argumento, NumberStyles.Float, CultureInfo.InvariantCulture, out numero) ? numero : argumento;
                        argumentos = new[] { Convert.ChangeType(valor, m.GetParameters()[0].ParameterType, CultureInfo.InvariantCulture) };
                    }
                    // Cena.Chamar prints an exception thrown inside the method and then returns
                    // null.
                    object retorno = UnityEngine.Cena.Chamar(c, m, argumentos);
                    if (retorno is System.Collections.ICollection lista)
                    {
                        // A collection prints as its elements joined by commas, such as "faca,
                        // copo".
                        retorno = string.Join(", ", System.Linq.Enumerable.Cast<object>(lista));
                    }
                    // Void methods print nothing; other methods print their result, which is an
                    // empty line when it is null.
                    if (m.ReturnType != typeof(void))
                    {
                        Console.WriteLine(retorno);
                    }
                    return;
                }
            }
        }
        Console.WriteLine("método desconhecido: " + nomeMetodo);
    }

    private static void Ver(GameObject o)
    {
        Console.WriteLine(o.name + (o.activeSelf ? ": ativo" : ": inativo") + ", posição " + o.transform.position + ", rotação " + o.transform.angulos);
        foreach (Component c in o.componentes)
        {
            string linha = "  " + c.GetType().Name;
            if (c is Text t)
            {
                linha += ": \"" + t.text + "\" " + t.color;
            }
            else if (c is Image i)
            {
                linha += ": " + i.color + ", preenchimento " + i.fillAmount.ToString(CultureInfo.InvariantCulture);
            }
            else if (c is MeshRenderer r)
            {
                linha += ": material " + (r.material == null ? "nenhum" : r.material.name);
            }
            else if (c is Rigidbody corpo)
            {
                linha += ": isKinematic " + corpo.isKinematic;
            }
            else if (c is MonoBehaviour)
            {
                foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
                {
                    // Only bool, int, float and string fields declared outside the engine's
                    // assembly are shown, so the engine's own public fields are left out; values
                    // use the invariant culture, so a float prints as 0.5 rather than 0,5.
                    if (f.DeclaringType.Assembly != typeof(Component).Assembly && (f.FieldType == typeof(bool) || f.FieldType == typeof(int) || f.FieldType == typeof(float) || f.FieldType == typeof(string)))
                    {
                        linha += " " + f.Name + "=" + Convert.ToString(f.GetValue(c), CultureInfo.InvariantCulture);
                    }
                }
            }
            Console.WriteLine(linha);
        }
    }
}
