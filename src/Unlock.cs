/*
 * Handles the unlock dialog's clicks, branching on the clicked object's name. btnCancel removes
 * the Unlock-tagged dialog. btnOk buys the selected vehicle or unlocks an episode, depending on
 * the current game state, and then removes the dialog.
 */
using UnityEngine;

public class Unlock : MonoBehaviour {

    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnClick() {
	    if (gameObject.name == "btnCancel") {
	        Destroy(GameObject.FindGameObjectWithTag("Unlock"));
	    } else if (gameObject.name == "btnOk") {
            // In any state other than these two menus, btnOk does nothing and the dialog stays
            // open.
            if (GameManager.Instance.GetCurrentGameState() == GameManager.GameState.VEHICLESELECTIONMENU) {
                FindObjectOfType<VehicleSelectionMenuListener>().PurchaseVehicle();
	            Destroy(GameObject.FindGameObjectWithTag("Unlock"));
	        
            } else if (GameManager.Instance.GetCurrentGameState() == GameManager.GameState.EPISODEMENU) {
                // A carousel index of 2 unlocks episode 2 and an index of 1 unlocks episode 3; any
                // other index unlocks nothing, but the dialog is still removed.
                if (CarouselEventListener.i == 2) {
	                GameObject.FindGameObjectWithTag("CarouselMenu").GetComponent<CarouselEventListener>().UnlockEpisdoe(2);
	            } else if (CarouselEventListener.i == 1) {
	                GameObject.FindGameObjectWithTag("CarouselMenu").GetComponent<CarouselEventListener>().UnlockEpisdoe(3);
	            }
	            Destroy(GameObject.FindGameObjectWithTag("Unlock"));
	        }
	    }
	}

}
