using System;
using GAPLEProto;
using UnityEngine;
using UnityEngine.UI;

namespace Game42
{
    /// <summary>
    /// This is used to show the players' info.    
    /// </summary>
    internal class UIGame42ResultPageItem : MonoBehaviour
    {
        #region ~ & ~
        /// <summary>
        /// Sets the view inactive.
        /// </summary>
        internal void HideItem(){
            this.gameObject.SetActive(false);
        }

        /// <summary>
        /// Sets the view active.
        /// </summary>
        internal void ActivateItem()
        {
            this.gameObject.SetActive(true);
        }
        #endregion

        #region Init    
        /// <summary>
        /// Sets the view data with player's card.
        /// </summary>
        /// <param name="pPlayerIdx">P player index.</param>
        /// <param name="pName">P name.</param>
        /// <param name="pCardIdxs">P card identifiers.</param>
        /// <param name="pScore">P score.</param>
        /// <param name="pNameCol">P name color.</param>
        internal void SetItemData( int pPlayerIdx, string pName,
                              int[] pCardIdxs, long pScore, Color pNameCol ){
            try{
                transform.Find("head").GetComponent<Image>().sprite = UIManager.GetPortrait( pPlayerIdx );
                TextFormatter.SetText( transform.Find("txt_name").GetComponent<Text>() , 
                                    pName, 22);
                TextFormatter.SetText( transform.Find("txt_winlose").GetComponent<Text>(), 
                                    pScore, true, 22).color = pNameCol;
                // Only a positive score gets a leading plus; zero and losses show as formatted.
                if( pScore > 0 ){
                    transform.Find("txt_winlose").GetComponent<Text>().text = "+" 
                        + transform.Find("txt_winlose").GetComponent<Text>().text;
                }
                // The win badge shows only for a positive score, so a zero result has no badge.
                transform.Find("img_win").gameObject.SetActive( pScore > 0 );
                UIGame42Card[] currCards = transform.Find("card").GetComponentsInChildren<UIGame42Card>();
                // Extra card slots are hidden and extra card values are dropped.
                int ct = Mathf.Min( pCardIdxs.Length, currCards.Length );
                for( int i = 0 ; i < ct ; i++ ){
                    currCards[i].SetCardVal( pCardIdxs[i] );
                    currCards[i].SetViewActive();
                    currCards[i].SetCardFaceUp();                
                }
                for( int i = ct ; i < currCards.Length; i++ ){
                    currCards[i].SetCardViewInactive();
                }            
            }catch( Exception e ){
                Debug.LogError( "e::" + e.Message );
                HideItem();
            }
        }

        #endregion
    }
}
