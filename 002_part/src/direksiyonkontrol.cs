/*
 * Component whose Start and Update are both empty, so adding it does nothing.
 */
using UnityEngine;

[System.Serializable]
public class direksiyonkontrol : MonoBehaviour
{

public virtual void  Start (){
	
}

public virtual void  Update (){
	
}

}
