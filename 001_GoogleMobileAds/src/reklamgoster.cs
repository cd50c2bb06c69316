using UnityEngine;
using System.Collections;

public class reklamgoster : MonoBehaviour
{

    private void Start()
    {
        try
        {
            // Reads the stored "carxx" count, falling back to 1 if the key is absent or the read
            // throws.
            carpmasayisi = PlayerPrefs.GetInt("carxx", 1);
        }
        catch (System.Exception)
        {
            carpmasayisi = 1;
        }
        // The ad is shown only for counts 1, 3, 6 or 8.
        if (carpmasayisi == 1 || carpmasayisi == 3 || carpmasayisi == 6 || carpmasayisi == 8)
        { 
        StartCoroutine(ReklamiGoster());
        }
    }
    IEnumerator ReklamiGoster()
    {
        // Waits one frame per check, with no timeout, until the ad reports loaded.
        while (!reklamiste.reklamObjesi.IsLoaded())
        {
            yield return null;
        }
        reklamiste.reklamObjesi.Show();
    }

    private int carpmasayisi;

    private void Update()
    {
    }
}
