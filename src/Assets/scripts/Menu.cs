using UnityEngine;
using UnityEngine.SceneManagement;

public class Menu : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Scene names must match scenes in the build settings exactly, or loading fails.
    /// </summary>
    public void go_pizza()
    {
        SceneManager.LoadScene("pizzas");
    }
    public void go_car()
    {
        SceneManager.LoadScene("car_cruncher");
    }

    public void go_machine()
    {
        SceneManager.LoadScene("machine_demo");
    }
}
