/*
 * A click plays manette_down on the grandparent and a matching state on car_cruncher's Animator.
 */
using UnityEngine;

public class Clique_manette : MonoBehaviour
{
    GameObject machine;
    // Start is called before the first frame update
    void Start()
    {
        machine = GameObject.Find("car_cruncher");

    }

    void OnMouseDown() {
        string num = transform.parent.parent.name;
        // Only the last character is kept, so a name ending in 3 yields command c3.
        num = num.Substring(num.Length-1);
        transform.parent.parent.GetComponent<Animator>().Play("manette_down");
        string command = "c"+ num;
        Debug.Log(command);

        machine.GetComponent<Animator>().Play(command);
    }
}
