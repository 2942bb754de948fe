// The host: does the engine's part for the game's scripts. It builds the menu and mainCity scenes
// with the values an inspector would hold, runs the frames and turns typed lines (one command a
// line, from standard input) into clicks, keys, axes, mouse moves and placements.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using GoogleMobileAds.Api;
using SWS;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityStandardAssets.Vehicles.Car;

public static class Host
{
    const int Ground = 8;
    const BindingFlags Fields = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

    /// <summary>The scene's OnClick wiring of the buttons that the scripts enable and disable:
    /// "Object method [argument]" to the button.</summary>
    static readonly Dictionary<string, string> Wiring = new[] { "SkinShop", "CarShop" }
        .SelectMany(shop => new[] { ("onClickMenos", "btnLeft"), ("onClickMais", "btnRight"), ("buySkin", "btnComprar"), ("equipSkin", "btnEquip") }
            .Select(w => (shop + " " + w.Item1, shop + "." + w.Item2)))
        .Concat(new[] { ("buyBigHouse", "buyHouse"), ("Furnishing homestudy", "houseStudy"), ("Furnishing homestrenght", "houseGym"),
            ("Furnishing homecharisma", "houseCharisma"), ("Furnishing homecomputer", "houseComputer"), ("Furnishing homelivingroom", "houseLivinRoom") }
            .Select(w => ("Master " + w.Item1, "Master." + w.Item2)))
        .ToDictionary(w => w.Item1, w => w.Item2);

    public static void Main()
    {
        Start();
        for (string line; (line = Console.ReadLine()) != null;) Command(line);
    }

    /// <summary>Registers the scenes and loads the menu, the start; the mouse rests at the
    /// middle of the screen.</summary>
    public static void Start()
    {
        Input.mousePosition = new Vector3(400, 300, 0);
        Engine.scenes["menu"] = BuildMenu;
        Engine.scenes["mainCity"] = BuildMainCity;
        SceneManager.LoadScene("menu");
        Engine.Frame();
    }

    /// <summary>Runs one command, then one frame.</summary>
    public static void Command(string line)
    {
        string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (w.Length == 0) return;
        try
        {
            switch (w[0])
            {
                case "click": Click(Get(w[1]), w[2], w.Length > 3 ? w[3] : null); break;
                case "type": Get(w[1]).GetComponent<InputField>().text = string.Join(" ", w.Skip(2)); break;
                case "key": Input.PressKey(w[1]); break;
                case "axis": Input.SetAxis(w[1], Number(w[2])); break;
                case "mouse":
                    Input.mousePosition = new Vector3(Number(w[1]), Number(w[2]), 0);
                    if (w.Length > 3 && w[3] == "down") Input.PressMouse();
                    break;
                case "move": Get(w[1]).transform.position = new Vector3(Number(w[2]), Number(w[3]), Number(w[4])); break;
                case "wait":
                    for (int i = 1; i < Math.Round(Number(w[1]) / Time.deltaTime); i++) Engine.Frame();
                    break;
                case "show": Show(w.Length > 1 ? Get(w[1]) : null); break;
                default: Console.WriteLine("Unknown command: " + w[0]); break;
            }
        }
        catch (Exception e)
        {
            Engine.Report(e is TargetInvocationException t ? t.InnerException : e, line);
        }
        Engine.Frame();
    }

    static float Number(string s) => float.Parse(s, CultureInfo.InvariantCulture);

    static GameObject Get(string name) => Engine.Find(name) ?? throw new ArgumentException("No object " + name);

    /// <summary>A button that calls the public method of a script on the object, or of the
    /// object itself (SetActive); a wired button that is not interactable does nothing.</summary>
    static void Click(GameObject go, string method, string arg)
    {
        if (Wiring.TryGetValue((go.name + " " + method + " " + arg).TrimEnd(), out string button) && !Get(button).GetComponent<Button>().interactable)
        {
            Console.WriteLine(button + " is not interactable");
            return;
        }
        foreach (object target in go.GetComponents<MonoBehaviour>().Append<object>(go))
        {
            var m = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public);
            if (m == null) continue;
            var p = m.GetParameters();
            m.Invoke(target, p.Length == 0 ? null : new[] { Convert.ChangeType(arg, p[0].ParameterType, CultureInfo.InvariantCulture) });
            return;
        }
        Console.WriteLine("No method " + method + " on " + go.name);
    }

    /// <summary>Every active text, or one object with the state of its parts.</summary>
    static void Show(GameObject go)
    {
        if (go == null)
        {
            foreach (var o in Engine.objects.Where(o => o.activeInHierarchy))
                foreach (var t in o.GetComponents<Text>().Where(t => t.enabled && t.text != ""))
                    Console.WriteLine(o.name + ": " + t.text);
            return;
        }
        Console.WriteLine(go.name + ": active=" + go.activeSelf + " position=" + go.transform.position + " rotation=" + go.transform.eulerAngles);
        foreach (var c in go.GetComponents<Component>().Skip(1))
        {
            var parts = c.GetType().GetFields(Fields).Select(f => f.GetValue(c))
                .Select(v => v is GameObject[] a ? "shown " + string.Join(" ", a.Where(g => g.activeSelf).Select(g => g.name)) : v is BannerView ad ? ad.ToString() : null)
                .Prepend(c.ToString() == c.GetType().ToString() ? null : c.ToString()).Where(s => s != null);
            Console.WriteLine("  " + c.GetType().Name + (parts.Any() ? ": " + string.Join("; ", parts) : ""));
        }
    }

    static GameObject Obj(string name, float x = 0, float y = 0, float z = 0, string tag = "Untagged")
    {
        var go = new GameObject(name) { tag = tag };
        go.transform.position = new Vector3(x, y, z);
        return go;
    }

    static void Set(object target, string field, object value) => target.GetType().GetField(field, Fields).SetValue(target, value);

    static GameObject[] Models(string owner, string field, int count) =>
        Enumerable.Range(0, count).Select(i => Obj(owner + "." + field + i)).ToArray();

    static void Box<T>(GameObject go, float x, float y, float z, bool trigger = false) where T : Collider, new()
    {
        var box = go.AddComponent<T>();
        box.size = new Vector3(x, y, z);
        box.isTrigger = trigger;
    }

    /// <summary>Each empty reference of a script to a UI part, animator or panel gets an object
    /// named Owner.field; panels start hidden.</summary>
    static void Fill()
    {
        foreach (var b in Engine.objects.ToList().SelectMany(o => o.GetComponents<MonoBehaviour>()))
            foreach (var f in b.GetType().GetFields(Fields))
            {
                if (f.GetValue(b) != null || !(f.IsPublic || f.IsDefined(typeof(SerializeField)))) continue;
                string name = b.gameObject.name + "." + f.Name;
                if (f.FieldType == typeof(GameObject))
                {
                    var panel = Obj(name);
                    panel.SetActive(false);
                    f.SetValue(b, panel);
                }
                else if (typeof(Component).IsAssignableFrom(f.FieldType) && f.FieldType.Namespace.StartsWith("UnityEngine"))
                {
                    f.SetValue(b, typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(f.FieldType).Invoke(Obj(name), null));
                }
            }
    }

    public static void BuildMenu()
    {
        var menu = Obj("Menu");
        menu.AddComponent<LocalizationLoadInicial>();
        menu.AddComponent<SceneChanger>();
        Obj("Showroom").AddComponent<RandomCar>().modelo = Models("Showroom", "modelo", 3);
        var cameras = Obj("MenuCameras").AddComponent<CameraSwitcher>();
        cameras.camera = Models("MenuCameras", "camera", 2);
        cameras.audioListener = cameras.camera.Select(c => { c.AddComponent<Camera>(); return c.AddComponent<AudioListener>(); }).ToArray();
        Obj("Ads").AddComponent<AdScript>();
        Fill();
    }

    public static void BuildMainCity()
    {
        var master = Obj("Master").AddComponent<MasterScript>();
        master.dinheiro = 100;
        master.energia = 100;
        master.dia = 1;

        var player = Obj("Player", 0, 1, 0, "Player");
        var walk = player.AddComponent<PlayerControllerA>();
        Set(walk, "moveSpeed", 5f);
        Set(walk, "layerMask", (LayerMask)(1 << Ground));
        Box<CharacterController>(player, 1, 2, 1);
        player.AddComponent<Animator>();
        var skin = player.AddComponent<Renderer>();

        var car = Obj("Car", 0, 1, -5, "PlayerCar");
        car.AddComponent<CarController>();
        car.AddComponent<CarroInput>();
        Box<Collider>(car, 2, 1.5f, 4);
        car.SetActive(false);

        var playerCamera = Obj("PlayerCamera", 0, 10, -8, "MainCamera");
        playerCamera.transform.rotation = Quaternion.Euler(50, 0, 0);
        playerCamera.AddComponent<Camera>();
        Set(playerCamera.AddComponent<CameraFollow>(), "target", player.transform);
        var carCamera = Obj("CarCamera", 0, 4, -12, "MainCamera");
        carCamera.AddComponent<Camera>();
        var rotate = carCamera.AddComponent<CameraFollowRotate>();
        Set(rotate, "target", car.transform);
        Set(rotate, "offsetPosition", new Vector3(0, 3, -7));
        carCamera.SetActive(false);

        var mapCamera = Obj("MiniMapCamera", 0, 50, 0);
        mapCamera.AddComponent<Camera>();
        mapCamera.AddComponent<MiniMap>().player = player.transform;
        var map = Obj("MiniMap").AddComponent<bl_MiniMap>();
        map.m_Target = map.player_target = player.transform;
        map.car_target = car.transform;
        var sky = Obj("SkyDome", 0, 1, 0);
        sky.transform.parent = player.transform;
        var ground = Obj("Ground", 0, -1, 0);
        ground.layer = Ground;
        Box<Collider>(ground, 1000, 1, 1000);

        var pedestrian = Obj("Pedestrian", -10, 1, 10);
        pedestrian.transform.rotation = Quaternion.Euler(0, 90, 0);
        var walker = pedestrian.AddComponent<PedrestesConfig>();
        walker.master = master;
        pedestrian.AddComponent<splineMove>();
        pedestrian.AddComponent<Animator>();
        walker.audioSource = pedestrian.AddComponent<AudioSource>();
        Box<Collider>(pedestrian, 1, 2, 1, true);

        var traffic = Obj("Traffic", 10, 1, -10);
        traffic.transform.rotation = Quaternion.Euler(0, -90, 0);
        traffic.AddComponent<CarBehavior>().master = master;
        traffic.AddComponent<splineMove>();
        Box<Collider>(traffic, 3, 1.5f, 3, true);

        var enemy = Obj("Enemy", 20, 1, 20);
        Set(enemy.AddComponent<EnemyMove>(), "player", player.transform);
        enemy.AddComponent<NavMeshAgent>().speed = 3;
        enemy.AddComponent<Animator>();

        var reset = Obj("ResetZone", 0, -60, 0);
        reset.AddComponent<ResetBug>();
        Box<Collider>(reset, 1000, 20, 1000, true);

        Job(master, "Burger", new[] { "Cashier", "Cook", "Manager" }, new[] { 10, 15, 25 }, new int[3], new int[3], new int[3]).prom1 = true;
        Job(master, "Office", new[] { "Office Boy", "Clerk", "Director" }, new[] { 20, 35, 60 }, new[] { 0, 10, 30 }, new int[3], new[] { 0, 0, 10 });
        Job(master, "Hospital", new[] { "Nurse", "Doctor", "Surgeon" }, new[] { 30, 50, 90 }, new[] { 20, 40, 60 }, new int[3], new[] { 0, 0, 20 });
        Job(master, "Bank", new[] { "Teller", "Manager", "Banker" }, new[] { 25, 45, 80 }, new[] { 15, 30, 50 }, new int[3], new[] { 5, 15, 30 });
        Job(master, "Construction", new[] { "Helper", "Mason", "Foreman" }, new[] { 20, 35, 55 }, new[] { 0, 5, 15 }, new[] { 10, 25, 40 }, new int[3]);
        Job(master, "Mayor", new[] { "Mayor", "", "" }, new[] { 150, 0, 0 }, new[] { 80, 0, 0 }, new int[3], new[] { 50, 0, 0 });
        Skill(master, "College", "Int");
        Skill(master, "Gym", "Str");
        Skill(master, "MusicSchool", "Cha");

        var skins = Obj("SkinShop").AddComponent<CharacterSelector>();
        skins.masterScript = master;
        skins.rendererBase = skin;
        skins.names = new[] { "Casual", "Sport", "Suit" };
        skins.characterMaterial = skins.names.Select(n => new Material { name = n }).ToArray();
        skins.characterMesh = Models("SkinShop", "characterMesh", 3);
        skins.precos = new[] { 0, 150, 300 };
        skins.comprouA = new[] { true, false, false };
        var cars = Obj("CarShop").AddComponent<CarSelector>();
        cars.masterScript = master;
        cars.names = new[] { "Hatch", "Pickup", "Sport" };
        cars.characterMesh = Models("CarShop", "characterMesh", 3);
        cars.precos = new[] { 500, 1200, 2500 };
        cars.comprouA = new bool[3];
        Obj("Banner").AddComponent<Banner>();
        Obj("Home").AddComponent<SceneChanger>();

        master.camPlayer = playerCamera;
        master.objPlayer = player;
        master.camCar = carCamera;
        master.objCar = car;
        master.miniMap = map;
        master.skyDome = sky;
        Fill();
        Engine.Find("Master.triggerComprarCasa").SetActive(true);
        Engine.Find("Master.panPlayer").SetActive(true);
        foreach (var b in new[] { master.houseStudy, master.houseGym, master.houseCharisma, master.houseComputer, master.houseLivinRoom, master.pInt, master.pStr, master.pCha })
            b.interactable = false;
        foreach (var (text, panel) in new[] { ("textoAviso", "panelWarning"), ("textoPromotion", "panelPromotion"), ("sleep_txt", "panelProcess"), ("hiTxt", "firstTimePanel"), ("mainText", "firstTimePanel"), ("endText", "firstTimePanel") })
            Engine.Find("Master." + text).transform.parent = Engine.Find("Master." + panel).transform;
        master.hiTxt.text = "Hello!";
        master.mainText.text = "To start making money you can work at the Burger Shop! \n\n To get promotions you can improve your character at the college, music school or gym.\n\n And to sleep, go to your house!";
        master.endText.text = "OK";
    }

    static TrabalhoConfigs Job(MasterScript master, string name, string[] cargo, int[] rem, int[] minInt, int[] minStr, int[] minCha)
    {
        var job = Obj(name).AddComponent<TrabalhoConfigs>();
        job.Master = master;
        job.keyfirstApply = "firstApply" + name;
        for (int i = 0; i < 3; i++)
        {
            Set(job, "cargo" + (i + 1), cargo[i]);
            Set(job, "rem" + (i + 1), rem[i]);
            Set(job, "minInt" + (i + 1), minInt[i]);
            Set(job, "minStr" + (i + 1), minStr[i]);
            Set(job, "minCha" + (i + 1), minCha[i]);
        }
        return job;
    }

    static void Skill(MasterScript master, string name, string id)
    {
        var skill = Obj(name).AddComponent<SkillConfigs>();
        skill.Master = master;
        skill.skillid = id;
        skill.ganhaBasico = 1;
        skill.ganhaPago = 5;
        skill.pagaBasico = 5;
        skill.pagaPago = 30;
    }
}
