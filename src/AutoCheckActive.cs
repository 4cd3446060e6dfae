/*
 * Chooses a scene at startup from saved progress. OnLoad runs first so idLvActive holds the stored
 * value before it is compared with idActive.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class AutoCheckActive : MonoBehaviour
{
    public string scenceName1;
    public string scenceName2;
    public int idActive;

    // Use this for initialization
    void Start()
    {
        DataCenter.OnLoad();
        Debug.Log("Scene First : Active"+ DataCenter.idLvActive);

        // The comparison is strict: with idActive 2, a stored 3 loads scenceName1, while 2 or less
        // loads scenceName2.
        if (DataCenter.idLvActive > idActive)
        {
            Debug.Log("มากกว่า" + idActive);
            SceneManager.LoadScene(scenceName1);
        }
        else
        {
            Debug.Log("น้อยกว่า" + idActive);
            SceneManager.LoadScene(scenceName2);
        }

    }

    // Update is called once per frame
    void Update()
    {

    }
}
