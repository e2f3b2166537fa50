/*
 * Loops an object around myPath forever, wrapping from the last waypoint back to 0, and spins it 9
 * degrees per frame when girar is set; setCor stores cor and logs a message.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityScript.Lang;

[Serializable]
public class menuBolas : MonoBehaviour
{
    public Transform[] myPath;

    public bool terminou;

    public int curPath;

    public Transform pos;

    public float speed = 30f;

    public GameObject pfinal;

    public bool moveu;

    public bool girar;

    private int cor;

    public bool esquerda;

    public bool iniciou;

    public virtual void setCor(int c)
    {
        cor = c;
	print("cor");
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        // Only this block assigns pos from the path, and it runs only when myPath has at least one
        // waypoint.
        if (!iniciou && myPath.Length > 0)
	{
		iniciou = true;
		curPath = 0;
		pos = myPath[0];
	}
	if (girar)
	{
		transform.Rotate(0f, 0f, -9f);
	}
	if (transform.position != pos.position)
	{
		transform.position = Vector2.MoveTowards(transform.position, pos.position, Time.deltaTime * speed);
	}
	else if (transform.position == pos.position)
	{
		// With 3 waypoints, arrivals at waypoints 0 and 1 advance, and arrival at 2 wraps back to
		// 0.
		if (curPath + 1 < myPath.Length && iniciou)
		{
			curPath++;
			pos = myPath[curPath];
		}
		else
		{
			curPath = 0;
			pos = myPath[curPath];
		}
	}
    }
}
