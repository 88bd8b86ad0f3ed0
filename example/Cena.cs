/*
 * Builds the one scene the game scripts expect and gives the host and the tests a way to drive it
 * and read it back. Montar clears the engine's scene and creates every object the scripts look up,
 * with its tag and components. It wires Menu's public fields by reflection and keeps the boats and
 * scenery as prefabs outside the scene. No script runs until the first Frames call, where each
 * behaviour gets Awake and then Start. Enviar turns a text argument into the value a message
 * takes, and Linha and Estado report the boat's lane and the visible screen as text.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The game's scene as the Inspector would leave it: the objects the scripts look up, with their
/// public references wired. The host and the tests build it here, run its frames and send it messages.
/// </summary>
public class Cena
{
    public GameController gc;
    public Player p;
    public Menu menu;

    /// <summary>
    /// Call this first for each scene: NewScene drops every object and started behaviour left from
    /// an earlier Montar, so a second call starts over rather than adding to the old scene.
    /// </summary>
    public static Cena Montar()
    {
        EngineHost.NewScene();
        Cena cena = new Cena();

        // The five game scripts share one object tagged GameController, which is how ColliderIma
        // reaches the Player: FindGameObjectWithTag, then GetComponent.
        GameObject controle = Objeto("GameController", "GameController");
        cena.gc = controle.AddComponent<GameController>();
        cena.p = controle.AddComponent<Player>();
        newGame ng = controle.AddComponent<newGame>();
        CenarioGenerator gerador = controle.AddComponent<CenarioGenerator>();
        controle.AddComponent<SwipeControl>().p = cena.p;

        GameObject menuObj = Objeto("Menu");
        Menu m = cena.menu = menuObj.AddComponent<Menu>();
        m.ADSScript = menuObj.AddComponent<ADS>();
        m.GameControl = cena.gc;
        m.p = cena.p;
        cena.gc.p = cena.p;
        cena.p.menu = ng.menu = m;

        // Each canvas, text, image and button of the menu is an object of its own; the shop prices
        // carry their Button on the same object, and each button its Image.
        foreach (FieldInfo f in typeof(Menu).GetFields())
        {
            // Fields are matched by exact type, and each object takes the field's name, which is
            // what Estado's switch on the canvas name relies on; fields of other types are set by
            // the assignments further down.
            if (f.FieldType == typeof(Canvas)) f.SetValue(m, Objeto(f.Name).AddComponent<Canvas>());
            else if (f.FieldType == typeof(Image)) f.SetValue(m, Objeto(f.Name).AddComponent<Image>());
            else if (f.FieldType == typeof(Text))
            {
                Text t = Objeto(f.Name).AddComponent<Text>();
                // Preco reads this Button; without it GetComponent gives null and Estado fails on
                // both shop screens.
                if (f.Name.StartsWith("valor") || f.Name.StartsWith("SHOP_Valor")) t.gameObject.AddComponent<Button>();
                f.SetValue(m, t);
            }
            else if (f.FieldType == typeof(Button))
            {
                Button b = Objeto(f.Name).AddComponent<Button>();
                // Button.image is the Image on the button's own object, and Estado reads the
                // settings buttons' sprite names through it.
                b.gameObject.AddComponent<Image>();
                f.SetValue(m, b);
            }
        }
        m.imaUI = Objeto("imaUI");
        m.x2UI = Objeto("x2UI");
        m.imaUI.SetActive(false);
        m.x2UI.SetActive(false);
        // Named so that Estado's settings line reads ON or OFF.
        m.ON_Sprite = new Sprite { name = "ON" };
        m.OFF_Sprite = new Sprite { name = "OFF" };

        // The lanes differ only in z: left at 2.5, middle at 0 and right at -2.5. Linha compares
        // the boat's z with these.
        Objeto("linhaEsquerda", "linhaEsquerda").transform.position = new Vector3(0, 0, 2.5f);
        Objeto("linhaMeio", "linhaMeio");
        Objeto("linhaDireita", "linhaDireita").transform.position = new Vector3(0, 0, -2.5f);
        Objeto("linha_Atual", "linha_Atual");
        Objeto("Follow", "Follow");
        GameObject criar = Objeto("CreateCenario", "CreateCenario");
        criar.AddComponent<CreateController>().CreateCollider = criar;
        criar.AddComponent<MeshRenderer>();
        // Trigger objects need an enabled Collider, because Enviar delivers OnTrigger messages
        // only when the target's Collider is on.
        criar.AddComponent<Collider>();
        GameObject apagar = Objeto("DeleteCenario", "DeleteCenario");
        apagar.AddComponent<DestroyController>();
        apagar.AddComponent<Collider>();
        GameObject camera = Objeto("MainCamera", "MainCamera");
        camera.AddComponent<Camera>();
        camera.AddComponent<AudioSource>();
        m.musica = cena.p.AS_Music = Objeto("audio", "audio").AddComponent<AudioSource>();
        cena.p.AS_Swipe = Objeto("SomSwipe").AddComponent<AudioSource>();
        cena.p.AS_Coin = Objeto("SomEstrela").AddComponent<AudioSource>();
        m.efeitosSonoros = new[] { cena.p.AS_Swipe, cena.p.AS_Coin };
        cena.p.SwipeSound = new[] { new AudioClip { name = "swipe1" }, new AudioClip { name = "swipe2" } };
        cena.p.MusicBackground = new[] { new AudioClip { name = "musica" } };

        GameObject obstaculo = Objeto("Obstaculo");
        obstaculo.AddComponent<ObstaculoScript>();
        obstaculo.AddComponent<Collider>();
        GameObject ima = Objeto("Ima");
        ima.AddComponent<ColliderIma>();
        // The magnet starts off, so Ima refuses every trigger until ColliderIma.imaAtivo switches
        // its Collider on.
        ima.AddComponent<Collider>().enabled = false;
        // Three stars with the same name: Achar returns the first active one, so once a star is
        // collected and destroyed, the next message reaches another.
        for (int i = 0; i < 3; i++) Objeto("Estrela", "Estrela").AddComponent<Collider>();

        // Assets, out of the scene: blank placeholders for the six boats and the scenery.
        GameObject[] barcos = Enumerable.Range(1, 6).Select(i => Prefab("Barco", "Player")).ToArray();
        m.barco1 = barcos[0]; m.barco2 = barcos[1]; m.barco3 = barcos[2];
        m.barco4 = barcos[3]; m.barco5 = barcos[4]; m.barco6 = barcos[5];
        ng.CenarioStart = Prefab("Cenario", "Cenario");
        ng.posicao = Objeto("Inicio").transform;
        gerador.Cenarios_Prefabs = new[] { Prefab("Cenario", "Cenario"), Prefab("Cenario", "Cenario") };
        gerador.cenarioCont = 1;
        return cena;
    }

    static GameObject Objeto(string nome, string tag = "Untagged") => new GameObject(nome) { tag = tag };

    /// <summary>
    /// Taking the object out of the scene means tag lookups find only Instantiate's copies. The
    /// Collider added here is copied along with them, so a copy can be the Collider argument of a
    /// trigger message.
    /// </summary>
    static GameObject Prefab(string nome, string tag)
    {
        GameObject g = EngineHost.Prefab(Objeto(nome, tag));
        g.AddComponent<Collider>();
        return g;
    }

    /// <summary>
    /// Each step is 1/60 s, so Frames(60) is one second of game time. The loop stops early once
    /// Application.Quit has been called.
    /// </summary>
    public void Frames(int n)
    {
        for (int i = 0; i < n && !EngineHost.QuitRequested; i++) EngineHost.Step(1 / 60f);
    }

    /// <summary>
    /// A message to a scene object, as a button, a trigger or another scene event sends it: the
    /// argument is a number, the name of a scene object (its Collider goes), or else text. Triggers
    /// reach the object only while both Colliders are on.
    /// </summary>
    public void Enviar(string objeto, string metodo, string arg = null)
    {
        GameObject alvo = Achar(objeto) ?? throw new ArgumentException("no scene object " + objeto);
        // Parsing tries int first, then invariant float, then a scene object name. "2" gives int 2
        // and "0.5" a float. "Cenario" gives the Collider of the first active Cenario or
        // Cenario(Clone). "ima" matches no name, since the comparison is case-sensitive, and stays
        // a string.
        object valor = arg;
        if (int.TryParse(arg, out int i)) valor = i;
        else if (float.TryParse(arg, NumberStyles.Float, CultureInfo.InvariantCulture, out float x)) valor = x;
        else if (arg != null && Achar(arg)?.GetComponent<Collider>() is Collider c) valor = c;
        // Every method whose name starts with OnTrigger passes only when the target and the
        // argument both resolve to enabled Colliders. A trigger sent with text or with no argument
        // never gets through.
        if (metodo.StartsWith("OnTrigger") && !(alvo.GetComponent<Collider>()?.enabled == true && (valor as Collider)?.enabled == true))
        {
            Console.WriteLine("(no contact: a Collider is off)");
            return;
        }
        alvo.SendMessage(metodo, valor);
    }

    /// <summary>
    /// Searches only active scene objects, in creation order, so prefabs never match.
    /// </summary>
    static GameObject Achar(string nome) => EngineHost.Objects.FirstOrDefault(g => g.name == nome || g.name == nome + "(Clone)");

    public GameObject Barco => GameObject.FindGameObjectWithTag("Player");

    /// <summary>The lane nearest the boat.</summary>
    public string Linha()
    {
        float z = Barco.transform.position.z;
        // Picks the lane with the smallest absolute z difference. OrderBy is stable, so a tie goes
        // to the earlier lane: z 1.25 is 1.25 from both left and middle and gives linhaEsquerda. A
        // boat must be in the scene; Estado checks for one first.
        return new[] { "linhaEsquerda", "linhaMeio", "linhaDireita" }.OrderBy(t => Math.Abs(GameObject.FindGameObjectWithTag(t).transform.position.z - z)).First();
    }

    /// <summary>The canvas that is on, what Menu shows on it, the boat, the scenery and the power-up indicators.</summary>
    public string Estado()
    {
        Menu m = menu;
        // The first enabled canvas in this order names the screen. With none enabled, nome is null
        // and the line shows [] with no texts.
        Canvas tela = new[] { m.MENU_CANVAS, m.SHOP_CANVAS, m.SHOP_BARCOS_CANVAS, m.CONFIG_CANVAS, m.GameHUD_CANVAS, m.GamePAUSE_CANVAS, m.GAMEOVER_CANVAS }.FirstOrDefault(c => c.enabled);
        string nome = tela?.gameObject.name;
        string textos = nome switch
        {
            "MENU_CANVAS" => $"highscore={m.MENU_Highscore.text} estrelas={m.MENU_TotalEstrelas.text} video={On(m.playAdVideo.gameObject.activeSelf)} ranking={On(m.btRanking.interactable)} conquistas={On(m.btConquistas.interactable)}",
            "GameHUD_CANVAS" => $"score={m.InGAME_Score.text} estrelas={m.InGAME_Estrelas.text}",
            "GAMEOVER_CANVAS" => $"score={m.GAMEOVER_Score.text} estrelas={m.GAMEOVER_Estrelas.text}",
            "SHOP_CANVAS" => $"ima={Preco(m.SHOP_ValorIma)} nivel={m.SHOP_nivelIma.fillAmount} x2={Preco(m.SHOP_ValorX2)} nivel={m.SHOP_nivelX2.fillAmount} estrelas={gc.numTotalEstrelas}",
            "SHOP_BARCOS_CANVAS" => string.Join(" ", new[] { m.valor1, m.valor2, m.valor3, m.valor4, m.valor5, m.valor6 }.Select((t, i) => $"barco{i + 1}={Preco(t)}"))
                + $" selecionado={Array.FindIndex(new[] { m.Selecionado1, m.Selecionado2, m.Selecionado3, m.Selecionado4, m.Selecionado5, m.Selecionado6 }, t => t.enabled) + 1} estrelas={gc.numTotalEstrelas}",
            "CONFIG_CANVAS" => $"musica={m.bt_musicON_OFF.image.sprite?.name} efeitos={m.bt_soundEffectsON_OFF.image.sprite?.name}",
            _ => ""
        };
        GameObject barco = Barco;
        string b = barco == null ? "none" : $"{Linha()} {barco.transform.position}";
        return $"[{nome}] {textos} | boat {b} | scenery {GameObject.FindGameObjectsWithTag("Cenario").Length} | magnet {On(m.imaUI.activeSelf)} x2 {On(m.x2UI.activeSelf)}";
    }

    static string On(bool b) => b ? "on" : "off";

    /// <summary>
    /// For example, FULL(off) for a power-up at its last level, whose button is not interactable.
    /// </summary>
    static string Preco(Text t) => t.text + (t.GetComponent<Button>().interactable ? "" : "(off)");
}
