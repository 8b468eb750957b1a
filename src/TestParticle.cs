using UnityEngine;

/// <summary>
/// Writes its own name on start, and the name of every object its particles collide with, to the
/// console.
/// </summary>
public class TestParticle : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        print(gameObject.name);
    }

    private void OnParticleCollision(GameObject hittingObj)
    {
        print("Hitting Object " + hittingObj.name);
    }
}
