/*
 * Holds a mainUI reference; its Unity callbacks and both public methods have empty bodies.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MainCanvas : MonoBehaviour
{
    [SerializeField] public GameObject mainUI;
    
    private void Start()
    {
    }

    private void Update()
    {
    }


    public void DIYDouququ()
    {
    }

    public void LoadFirstDouququ()
    {
    }
}
