/*
 * Shows one pizza at a time out of 40, picked at random by Brasse or stepped forward and back with
 * wraparound. The shared index rnd selects both the object in pizzas and its name in noms_pizzas,
 * so both arrays need at least 40 entries in matching order. Each change goes through
 * Affect_pizza, which reveals one mesh, shows its name and plays its parent's go animation.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameManager : MonoBehaviour
{

    [SerializeField]
    GameObject[] pizzas;

    /// <summary>
    /// Current pizza index, kept within 0 to 39 by every method that changes it.
    /// </summary>
    int rnd;

    [SerializeField]
    GameObject champ_aff_pizza;

    string[] noms_pizzas = new string[]
    {
        "Spéciale du chef",
        "Anchois",
        "Bacon",
        "Artichauds",
        "Moutarde et capres",
        "Prochiuto Olives Fines Herbes",
        "Quatro fromagio",
        "Poivrons rouges",
        "Tomattes fromage",
        "Bazilic et Jambon Corse",
        "Oeufs et fromage",
        "Poulet olives noires",
        "Jambon fumé et tomattes fraîches",
        "Balsamic et fromage Edam",
        "Truffes et crême",
        "Fromage",
        "Reine et Épinards",
        "Toute garnie",
        "Curi et asperges",
        "Raisins et tomattes",
        "Ognions rouges et Poulet mariné",
        "Lazagne",
        "Végétarienne",
        "Sauce au vin et crevettes",
        "Épinards Cheddar",
        "Petites tomattes et chêvre et tomates séchées",
        "Tomattes et aubergine",
        "Doritos et Pogos",
        "Bière et Ognions",
        "Marinara",
        "Carnonara",
        "Saucisses et champignons",
        "Hawaienne",
        "Champignons Olives crême fraîche",
        "Crevettes géantes",
        "Petits légumes",
        "César",
        "Spécial Hermès suprème",
        "Olives et lardons",
        "Pepperonis Corses"
    };

    // Start is called before the first frame update
    void Start()
    {
        Brasse();

        Debug.Log(noms_pizzas.Length);

    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void Brasse()
    {
        // The integer overload excludes the upper bound, giving 0 to 39.
        rnd = Random.Range(0, 40);
        Affect_pizza();
    }

    public void Next_pizza()
    {
        rnd += 1;
        // From 39, one step forward wraps to 0.
        if(rnd == 40)
        {
            rnd = 0;
        }
        Affect_pizza();
    }

    public void Prev_pizza()
    {
        hideAll();
        rnd -= 1;
        // From 0, one step back wraps to 39.
        if(rnd == -1)
        {
            rnd = 39;
        }
        Affect_pizza();
    }

    void Affect_pizza()
    {
        // Hiding everything first leaves only the chosen mesh visible.
        hideAll();
        GameObject pizza = pizzas[rnd];
        pizza.GetComponent<MeshRenderer>().enabled = true;
        champ_aff_pizza.GetComponent<TextMesh>().text = noms_pizzas[rnd];
        pizza.transform.parent.GetComponent<Animator>().Play("go");
    }

    void hideAll()
    {
        foreach (GameObject pizza in pizzas)
        {
            pizza.GetComponent<MeshRenderer>().enabled = false;
        }
    }
        
}
