using UnityEngine;
using System.Collections;

// classe incluant un script permettant de faire trembler un objet pendant une durée donnée et avec une intensité donnée
public class Shaker
{
    public GameObject gameObject;
    public float duration;
    public float magnitude;

    // constructeur de la classe
    public Shaker(GameObject gameObject, float duration = 0.7f, float magnitude = 1f)
        {
            this.gameObject = gameObject;
            this.duration = duration;
            this.magnitude = magnitude;
        }

    // méthode permettant de faire trembler l'objet
    public IEnumerator Shake()
        {
            // The start position is kept so the object returns to it. Each frame offsets from this
            // same point, so the shake never drifts.
            var originalPos = gameObject.transform.localPosition;
            float elapsed = 0.0f;

            // With a duration of zero or less the loop never runs and the object does not move.
            while (elapsed < duration)
            {
                
                // The offset falls anywhere within a sphere of radius magnitude, z included.
                Vector3 shakeOffset = Random.insideUnitSphere * magnitude;
                gameObject.transform.localPosition = originalPos + shakeOffset;
                elapsed += Time.deltaTime;
                
                yield return null;
            }

            gameObject.transform.localPosition = originalPos;
        }
}
