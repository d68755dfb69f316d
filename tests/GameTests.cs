/*
 * xUnit tests that build each scene with Scenes.Load and drive it with Scenes.Click and
 * Player.Frame, checking animator states, label text and which renderers are enabled. Objects, the
 * active scene and the started set live in static fields, so each test begins with Load, which
 * empties the previous objects; xUnit runs tests of one class one after another by default.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class GameTests
{
    /// <summary>
    /// Objects with no renderer count as hidden.
    /// </summary>
    static GameObject[] Shown() => GameObject.all.Where(o => o.GetComponent<MeshRenderer>()?.enabled == true).ToArray();

    static string State(string name) => GameObject.Find(name).GetComponent<Animator>().state;

    static string Label() => GameObject.Find("label").GetComponent<TextMesh>().text;

    [Fact]
    public void MenuOpensEachSceneAndEachGoesBack()
    {
        Scenes.Load("menu");
        foreach (string scene in new[] { "pizzas", "car_cruncher", "machine_demo" })
        {
            Scenes.Click(scene);
            Assert.Equal(scene, SceneManager.active);
            Scenes.Click("menu");
            Assert.Equal("menu", SceneManager.active);
        }
    }

    [Fact]
    public void PizzasShowOne()
    {
        Scenes.Load("pizzas");
        // Load has run one frame, so exactly one pizza must be shown; Single throws on zero or
        // several.
        Assert.Equal("go", Shown().Single().transform.parent.GetComponent<Animator>().state);
        Assert.NotEmpty(Label());
        Scenes.Click("brasse");
        Assert.Single(Shown());
    }

    [Fact]
    public void NextAndPrevStepThroughAllPizzas()
    {
        Scenes.Load("pizzas");
        // Gives 41 labels: the first, then one after each of 40 clicks; with 40 pizzas,
        // forward[40] wraps back to forward[0], and walking prev from there must retrace them in
        // reverse.
        string[] Walk(string button) => new[] { Label() }.Concat(Enumerable.Range(0, 40).Select(i => { Scenes.Click(button); return Label(); })).ToArray();
        string[] forward = Walk("next");
        Assert.Equal(40, forward.Distinct().Count());
        Assert.Equal(forward[0], forward[40]);
        Assert.Equal(forward.Reverse(), Walk("prev"));
    }

    [Fact]
    public void HandleLowersItsLever()
    {
        Scenes.Load("car_cruncher");
        Scenes.Click("handle 2");
        Assert.Equal("manette_down", State("manette2"));
        // An untouched lever keeps the Animator's initial null state.
        Assert.Null(State("manette1"));
        Assert.Equal("c2", State("car_cruncher"));
    }

    [Fact]
    public void PowerRunsPumpAndCubes()
    {
        Scenes.Load("machine_demo");
        Transform cube = GameObject.Find("Cube (1)").transform;
        Vector3 start = cube.position;
        Scenes.Click("power");
        Assert.Equal("pompe", State("piston"));
        // The 26 cubes are the only objects with renderers in this scene.
        Assert.Equal(26, Shown().Length);
        Player.Frame();
        float y = cube.position.y, z = cube.position.z;
        Player.Frame();
        Assert.Equal(y, cube.position.y);
        // z moves by 0.04, the default 0.02 s frame times the cubes' speed of 2, while y stays
        // put.
        Assert.Equal(z + 0.04f, cube.position.z, 4);
        // Runs until the cube starts to drop, with z 28 as a bound; it must then be inside the
        // edge trigger's z range.
        while (cube.position.y == y && cube.position.z < 28)
        {
            Player.Frame();
        }
        Assert.InRange(cube.position.z, 26.5f, 27.5f);
        while (Shown().Contains(cube.gameObject) && cube.position.y > -3)
        {
            Player.Frame();
        }
        // Once hidden, or below y -3, the cube must be back at its start, (0, 0, 1).
        Assert.Equal(start, cube.position);
    }
}
