/*
 * Closes a popup. While misses remain it resumes play; otherwise it ends the level by unlocking
 * the next one, showing the win popup with stars, recording the stars and saving. All shared state
 * lives in static DataCenter fields and the DataCenter.gameCtr controller.
 */
using UnityEngine;

public class BtnClosePopup : MonoBehaviour
{
    public GameObject popup;

	public void OnClossPopupMiss ()
    {
        // Any count of 0 or below takes the level-end path.
        if (DataCenter.countMiss > 0)
        {
            // Resumes play by setting stGame to 0, showing the controls again and hiding this
            // popup.
            DataCenter.stGame = 0;
            DataCenter.gameCtr.uiControl.SetActive(true);
            popup.SetActive(false);
        }
        else
        {
            Debug.Log("จบด่าน");
            if (DataCenter.gameCtr.lv == 0)
            {
                // Each branch only raises idLvActive to lv + 1 and never lowers it. Finishing lv 1
                // with idLvActive 1 gives 2, but with idLvActive 4 it stays 4. An lv outside 0 to
                // 4 changes nothing.
                if (DataCenter.idLvActive < 1)
                {
                    DataCenter.idLvActive = 1;
                }

            }
            else if (DataCenter.gameCtr.lv == 1)
            {
                if (DataCenter.idLvActive < 2)
                {
                    DataCenter.idLvActive = 2;
                }

            }
            else if (DataCenter.gameCtr.lv == 2)
            {
                if (DataCenter.idLvActive < 3)
                {
                    DataCenter.idLvActive = 3;
                }


            }
            else if (DataCenter.gameCtr.lv == 3)
            {
                if (DataCenter.idLvActive < 4)
                {
                    DataCenter.idLvActive = 4;
                }


            }
            else if(DataCenter.gameCtr.lv == 4)
            {
                if (DataCenter.idLvActive < 5)
                {
                    DataCenter.idLvActive = 5;
                }
            }


            DataCenter.gameCtr.popupWin.SetActive(true);
            DataCenter.gameCtr.uiControl.SetActive(false);
            DataCenter.stGame = 3;

            // tmpStar values are used as indices into sprStar, so each must lie within that
            // array's bounds.
            DataCenter.gameCtr.imgStar[0].sprite = DataCenter.gameCtr.sprStar[DataCenter.tmpStar[0]];
            DataCenter.gameCtr.imgStar[1].sprite = DataCenter.gameCtr.sprStar[DataCenter.tmpStar[1]];

            Debug.Log("ด่านที่" + DataCenter.gameCtr.lv);

            // Levels 0 and 4 record only the first star slot; levels 1 to 3 record both slots.
            if (DataCenter.gameCtr.lv == 0)
            {
                DataCenter.lvMisStar[0,0] = DataCenter.tmpStar[0];

            }
            if (DataCenter.gameCtr.lv == 1)
            {
                DataCenter.lvMisStar[1, 0] = DataCenter.tmpStar[0];
                DataCenter.lvMisStar[1, 1] = DataCenter.tmpStar[1];

            }
            if (DataCenter.gameCtr.lv == 2)
            {
                Debug.Log("nnn111=" + DataCenter.tmpStar[0]+"nnn222="+ DataCenter.tmpStar[1]);

                DataCenter.lvMisStar[2, 0]= DataCenter.tmpStar[0];
                DataCenter.lvMisStar[2, 1] = DataCenter.tmpStar[1];


            }
            if (DataCenter.gameCtr.lv == 3)
            {
                DataCenter.lvMisStar[3, 0] = DataCenter.tmpStar[0];
                DataCenter.lvMisStar[3, 1] = DataCenter.tmpStar[1];

            }

            if (DataCenter.gameCtr.lv == 4)
            {
                DataCenter.lvMisStar[4, 0] = DataCenter.tmpStar[0];
            }

            // Saving comes after the unlock and the star writes, so both are persisted together.
            DataCenter.OnSave();
            popup.SetActive(false);

        }
    }
}
