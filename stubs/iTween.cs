// Stand-in for the iTween tweening library: MoveTo only, moved step by step in the engine
// stand-in's frame loop.
using UnityEngine;

public class iTween : MonoBehaviour
{
    Vector3 inicio, destino;
    float duracao, decorrido;

    public static void MoveTo(GameObject target, Vector3 position, float time)
    {
        var anterior = target.GetComponent<iTween>();
        if (anterior) Destroy(anterior);
        var tween = target.AddComponent<iTween>();
        tween.inicio = target.transform.position;
        tween.destino = position;
        tween.duracao = time;
    }

    void Update()
    {
        decorrido += Time.deltaTime;
        var f = decorrido >= duracao ? 1f : decorrido / duracao;
        transform.position = new Vector3(inicio.x + (destino.x - inicio.x) * f, inicio.y + (destino.y - inicio.y) * f, inicio.z + (destino.z - inicio.z) * f);
        if (f >= 1f) Destroy(this);
    }
}
