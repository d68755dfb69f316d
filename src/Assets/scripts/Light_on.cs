/*
 * Caches scene objects by name on Start; allume_moi plays the pompe state on piston, and
 * bouge_cubes toggles movement on cubes named Cube (1) through Cube (26).
 */
using UnityEngine;

public class Light_on : MonoBehaviour
{
    GameObject lamp;
    GameObject dell;
    GameObject piston;
    public int speed;
    bool bouge;

    public Material dell_off;
    public Material dell_on;

    // Start is called before the first frame update
    void Start()
    {
        lamp = GameObject.Find("redlight");
        dell = GameObject.Find("voyant");
        piston = GameObject.Find("piston");
        // Overrides any Inspector value of speed.
        speed = -2;
    }

    void allume_moi(){
        piston.GetComponent<Animator>().Play("pompe");

    }

    void bouge_cubes(){
        for (int i= 1; i < 27 ; i++){
            GameObject.Find("Cube (" + i.ToString() + ")").GetComponent<Bouge_cubes>().Go();
        }
    }
}
