/*
 * Button handlers that load build scene 1 or 0, or log a message and quit the application.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MoveToGame : MonoBehaviour
{
    public void ChangeScenes()
    {
        SceneManager.LoadScene(1);
    }
    public void ChangeMenu()
    {
        SceneManager.LoadScene(0);
    }
    public void Exit()
    {
        Debug.Log("Игра закрылась");
        Application.Quit();
    }
}
