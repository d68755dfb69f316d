using UnityEngine;
using UnityEngine.SceneManagement;

public class Retour : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void go_menu()
    {
        // Loads by name, so a scene called "menu" must be built.
        SceneManager.LoadScene("menu");
    }
}
