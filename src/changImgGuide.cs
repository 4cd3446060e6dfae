/*
 * Loads saved progress and uses DataCenter.idLvActive to show one guide and move the animated
 * highlight to the next level's button. A value of 0 or below shows guide 0 and button 0. Values 1
 * to 4 show guide n and button n and hide button n-1. A value of 5 hides button 4 and shows no
 * guide. Any other value changes nothing.
 */
using UnityEngine;

public class changImgGuide : MonoBehaviour {

	public GameObject[] guide;
    public GameObject[] AnimaBtn;


	// Use this for initialization
	void Start () {
        // Must run before idLvActive is read, so the branches reflect saved progress, such as the
        // 1 that Accelerometre stores after its quiz.
        DataCenter.OnLoad();
        Debug.Log("For Guide : Active"+DataCenter.idLvActive);

        ///////// For Guide Button //////////
        if(DataCenter.idLvActive <= 0)//0
        {
            //ถ้าไม่เล่น
            //guide
            guide[0].gameObject.SetActive(true);

            //Button
            AnimaBtn[0].gameObject.SetActive(true);
        }
        else if(DataCenter.idLvActive == 1)//1
        {//เล่นแล้ว1
            //guide
            guide[1].gameObject.SetActive(true);

            //Button
            AnimaBtn[0].gameObject.SetActive(false);
            AnimaBtn[1].gameObject.SetActive(true);
        }else  if(DataCenter.idLvActive == 2)//2
        {//เล่นแล้ว2
            //guide
            guide[2].gameObject.SetActive(true);

            //Button
            AnimaBtn[1].gameObject.SetActive(false);
            // Example: when idLvActive is 2, guide 2 and AnimaBtn[2] appear and AnimaBtn[1] is
            // hidden.
            AnimaBtn[2].gameObject.SetActive(true);
        }else  if(DataCenter.idLvActive == 3)
        {//เล่นแล้ว3
            //guide
            guide[3].gameObject.SetActive(true);

            //Button
            AnimaBtn[2].gameObject.SetActive(false);
            AnimaBtn[3].gameObject.SetActive(true);
        }else  if(DataCenter.idLvActive == 4)
        {//เล่นแล้ว4
            //guide
            guide[4].gameObject.SetActive(true);

            //Button
            AnimaBtn[3].gameObject.SetActive(false);
            AnimaBtn[4].gameObject.SetActive(true);
        }else  if(DataCenter.idLvActive == 5)
        {//เล่นแล้ว5
            
            //Button
            AnimaBtn[4].gameObject.SetActive(false);
        }
}
	
	// Update is called once per frame
	void Update () {
		
	}
}
