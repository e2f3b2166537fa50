/*
 * Maps a numeric menu choice to a scene name and loads that scene; Start and Update are empty
 * hooks.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityScript.Lang;

[Serializable]
public class MultiMenu : MonoBehaviour
{
    /// <summary>
    /// Id 0 loads "pachinko" synchronously, ids 1 to 5 load their scenes asynchronously by name,
    /// and any other id, such as -1 or 6, does nothing.
    /// </summary>
    public virtual void launcheGame(int id)
    {
        if (id == 0)
        {
            SceneManager.LoadScene("pachinko");
        }
        else if (id == 1)
        {
            SceneManager.LoadSceneAsync("fara");
        }
        else if (id == 2)
        {
            SceneManager.LoadSceneAsync("NineBalls");
        }
        else if (id == 3)
        {
            SceneManager.LoadSceneAsync("HotBingo");
        }
        else if (id == 4)
        {
            SceneManager.LoadSceneAsync("turbo90");
        }
        else if (id == 5)
        {
            SceneManager.LoadSceneAsync("silver");
        }
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }
}
