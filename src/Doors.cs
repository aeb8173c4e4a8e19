/*
 * Swings a door open and later closed in response to two public flags, one degree per frame, and
 * sets the shared bus-stopped flag while it opens. Update favours OpenDoor over CloseDoor; the
 * first opening step starts a timer coroutine that, after a delay, flips the flags so the door
 * closes and the bus may move.
 */
using System.Collections;
using UnityEngine;

public class Doors : MonoBehaviour
{
    public bool OpenDoor;
    public bool CloseDoor;
    private bool closeCallInvoked;
    
    // Start is called before the first frame update
    void Start()
    {
    }
    private void Update()
    {
        if (OpenDoor)
        {
            OpenDoorOnSide();
        }
        else if (CloseDoor)
        {
            CloseDoorOnSide();
        }
    }

    private void OpenDoorOnSide()
    {
        UserPrefs.isBusStopped = true;
        // A door named Left opens by raising its local yaw from 0 up to 90. Any other door opens
        // by lowering it, wrapping from 0 to 359 and stopping once yaw is no longer above 255,
        // about 105 degrees of travel.
        if (gameObject.name == "Left")
        {
            if (gameObject.transform.localEulerAngles.y < 90)
            {
                if (gameObject.transform.localEulerAngles.y >= 0)
                {
                    this.transform.Rotate(0, 1, 0);
                    // The guard keeps later frames from starting a second timer for the same
                    // opening. If the door is already past its limit, no step runs and no timer
                    // starts.
                    if (!closeCallInvoked)
                    {
                        closeCallInvoked = true;
                        StartCoroutine(CloseDoorTimer());
                    }
                }
            }
        }
        else
        {
            if (gameObject.transform.localEulerAngles.y <= 360 && gameObject.transform.localEulerAngles.y > 255 || gameObject.transform.localEulerAngles.y < 1)
            {
                this.transform.Rotate(0, -1, 0);
                if (!closeCallInvoked)
                {
                    closeCallInvoked = true;
                    StartCoroutine(CloseDoorTimer());
                }
            }
        }
    }

    private void CloseDoorOnSide()
    {
        if (gameObject.name == "Left")
        {
            // Stepping below zero wraps yaw to about 359, which fails the under-91 test and snaps
            // the door to exactly 0.
            if (!(gameObject.transform.localEulerAngles.y <= 0) && !(gameObject.transform.localEulerAngles.y >= 91))
            {
                this.transform.Rotate(0, -1, 0);

            }
            else
            {
                gameObject.transform.localEulerAngles = new Vector3(0, 0, 0);
                
            }
        }
        else
        {
            // Turning up from 255 wraps past 360 to a small value, at which point yaw is 1 or
            // below and stepping stops.
            if (gameObject.transform.localEulerAngles.y > 1)
            {
                this.transform.Rotate(0, 1, 0);

            }
        }
    }

    /// <summary>
    /// The delay counts from the first opening frame, not from the door being fully open: 3 seconds
    /// when isTicketChecker is set, otherwise 7.5.
    /// </summary>
    IEnumerator CloseDoorTimer()
    {
        if (UserPrefs.isTicketChecker)
        {
            yield return new WaitForSeconds(3);
        }
        else
        {
            yield return new WaitForSeconds(7.5f);
        }

        UserPrefs.isTicketChecker = false;
        CloseDoor = true;
        OpenDoor = false;
        closeCallInvoked = false;
        UserPrefs.isBusStopped = false;
    }
}
