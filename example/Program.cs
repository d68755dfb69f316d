// Does the engine's part: makes each scene's objects and plays them from typed lines.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Scenes
{
    public static void Main()
    {
        Load("menu");
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            if (int.TryParse(line, out int frames))
            {
                for (int i = 0; i < frames; i++)
                {
                    Player.Frame();
                }
            }
            else if (GameObject.Find(line) == null)
            {
                Console.WriteLine("no " + line + " in " + SceneManager.active);
            }
            else
            {
                // Click needs the object to exist: GameObject.Find gives null otherwise and Click
                // would throw.
                Click(line);
            }
            Console.WriteLine(SceneManager.active);
            foreach (GameObject o in GameObject.all)
            {
                Vector3 p = o.transform.position;
                // Concatenating two nulls gives "", so an object with neither an Animator nor a
                // TextMesh starts empty; an Animator in state "go" with no TextMesh gives "go".
                string seen = o.GetComponent<Animator>()?.state + o.GetComponent<TextMesh>()?.text;
                // A missing renderer makes the comparison false rather than throwing; only an
                // enabled renderer adds the position, with at most two decimals, e.g. 26.96 for
                // 26.9600.
                seen += o.GetComponent<MeshRenderer>()?.enabled == true ? $"shown at {p.x:0.##}, {p.y:0.##}, {p.z:0.##}" : "";
                // Objects with nothing to show, such as plain Transforms, are left out of the
                // listing.
                if (seen != "")
                {
                    Console.WriteLine("  " + o.name + ": " + seen);
                }
            }
        }
    }

    /// <summary>
    /// Rebuilds a scene from nothing: LoadScene empties GameObject.all, the objects are made and
    /// wired, then one frame runs. A name other than the four known ones gives a scene holding only
    /// the menu button and its Retour.
    /// </summary>
    public static void Load(string scene)
    {
        SceneManager.LoadScene(scene);
        if (scene == "menu")
        {
            Menu menu = Make<Menu>("Menu");
            // Each onClick is a delegate to the Menu script's method, which Click calls directly.
            Make<Button>("pizzas").onClick = menu.go_pizza;
            Make<Button>("car_cruncher").onClick = menu.go_car;
            Make<Button>("machine_demo").onClick = menu.go_machine;
        }
        else
        {
            Make<Button>("menu").onClick = Make<Retour>("Retour").go_menu;
        }
        if (scene == "pizzas")
        {
            GameManager manager = Make<GameManager>("GameManager");
            // Each plate is made before its pizza, since arguments run first, so GameObject.all
            // alternates plate i, pizza i. The pizza's Transform parent is the plate's, which the
            // tests follow to read the plate's Animator.
            Set(manager, "pizzas", Enumerable.Range(1, 40).Select(i => Make<MeshRenderer>("pizza " + i, Make<Animator>("plate " + i)).gameObject).ToArray());
            Set(manager, "champ_aff_pizza", Make<TextMesh>("label").gameObject);
            // These three objects have no Button component, so Click reaches them through
            // OnMouseDown; each holds the same manager in its GA field.
            Set(Make<CliqueBT>("brasse"), "GA", manager);
            Set(Make<CliqueNEXT>("next"), "GA", manager);
            Set(Make<CliquePRE>("prev"), "GA", manager);
        }
        if (scene == "car_cruncher")
        {
            Make<Animator>("car_cruncher");
            for (int i = 1; i <= 3; i++)
            {
                // Each handle sits under arm i, which sits under the Animator named manette i with
                // no space, the name the tests look up.
                Make<Clique_manette>("handle " + i, Make<Transform>("arm " + i, Make<Animator>("manette" + i)));
            }
        }
        if (scene == "machine_demo")
        {
            Animator machine = Make<Animator>("machine");
            // Playing power_on on the machine sends allume_moi and bouge_cubes to the machine
            // object's scripts, such as Light_on.
            machine.events["power_on"] = new[] { "allume_moi", "bouge_cubes" };
            machine.gameObject.AddComponent<Light_on>();
            Make<Clique>("power", Make<Transform>("button", Make<Transform>("panel", machine)));
            Make<Animator>("piston");
            for (int i = 1; i <= 26; i++)
            {
                GameObject cube = Make<MeshRenderer>("Cube (" + i + ")").gameObject;
                cube.transform.position = new Vector3(0, 0, i);
                cube.AddComponent<Rigidbody>();
                cube.AddComponent<Collider>();
                cube.AddComponent<Bouge_cubes>().speed = 2;
            }
            // Only the edge is a trigger: with z size 0.5 around z 27 it holds z from 26.5 to 27.5
            // (and x, y within 1), so a cube enters it on crossing past 26.5.
            Collider edge = Make<Collider>("edge");
            edge.transform.position = new Vector3(0, 0, 27);
            edge.size = new Vector3(1, 1, 0.5f);
            edge.isTrigger = true;
            edge.gameObject.AddComponent<Let_fall>();
        }
        // This frame runs Start on every new object before any input.
        Player.Frame();
    }

    // A click on the object of that name; a scene that it loads is made here.
    public static void Click(string name)
    {
        string scene = SceneManager.active;
        GameObject o = GameObject.Find(name);
        // A Button's delegate runs if set; other objects, or a Button without one, get OnMouseDown
        // on each of their scripts.
        Action click = o.GetComponent<Button>()?.onClick ?? (() => o.SendMessage("OnMouseDown"));
        click();
        // A script that called LoadScene has already emptied the objects; Load then builds the new
        // scene.
        if (SceneManager.active != scene)
        {
            Load(SceneManager.active);
        }
    }

    // An object of the scene with that component (or its Transform).
    static T Make<T>(string name, Component parent = null) where T : Component, new()
    {
        GameObject o = new GameObject(name);
        o.transform.parent = parent?.transform;
        // Every GameObject is made with a Transform, so Make<Transform> returns that one instead
        // of adding a second.
        return o.GetComponent<T>() ?? o.AddComponent<T>();
    }

    // Sets a [SerializeField] as the engine does from a scene.
    static void Set(object script, string field, object value)
    {
        // GetField with these flags finds only non-public instance fields, so a public field or
        // another name gives null and SetValue throws.
        script.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(script, value);
    }
}
