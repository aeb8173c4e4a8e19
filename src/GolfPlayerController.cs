/*
 * Drives the player's Animator from static flags that other code sets. Each frame, Update checks
 * the one-shot flags in UserPrefs first, then the arrow state in RightLeftControl, and only one
 * branch of the chain runs per frame. A one-shot flag is cleared as soon as its Animator bool is
 * set, and the public setters below clear those bools again.
 */
using UnityEngine;

public class GolfPlayerController : MonoBehaviour {
	protected Animator animator;
    private float Direction;
    private int IdleCount;
    public  bool isFastHitRequired=true;
	
	void Start () {
		animator = GetComponent<Animator>();
        Debug.Log("name of anim is :" + animator.GetCurrentAnimatorStateInfo(0).nameHash);
	}
	
	// Update is called once per frame
	void Update () {
      
        if (UserPrefs.isIdleFlag)
        {
            // Clearing the static flag right after setting the bool makes it fire once, so the
            // chain below can run again next frame.
            animator.SetBool("isIdle", true);
            UserPrefs.isIdleFlag = false;
        }
        else if (UserPrefs.isLevelCompleteFlag)
        {
            animator.SetBool("isLevelComplete", true);
            UserPrefs.isLevelCompleteFlag = false;
        }
        else if (UserPrefs.isLevelFailedFlag)
        {
            animator.SetBool("isLevelFail", true);
            UserPrefs.isLevelFailedFlag = false;
        }


        else if (RightLeftControl.isRightArrowPressed)
        {
            // While held, Direction rises 0.05 per frame and stops once it is no longer below 1,
            // so about 20 frames take it from 0 to full right.
            if (Direction < 1f)
            {
                Direction = Direction + 0.05f;
            }
            animator.SetFloat("Direction", Direction);

        }
        else if (RightLeftControl.isLeftArrowPressed)
        {
            if (Direction > -1f)
            {
                Direction = Direction - 0.05f;
            }
            animator.SetFloat("Direction", Direction);
        }
        else if (Direction < 0f)
        {
            // With no arrow held, Direction moves 0.1 per frame toward 0. Because the rise uses
            // 0.05 steps, a value like -0.05 flips to 0.05 and back, and SetIdleCount ends that
            // swing.
            Direction = Direction + 0.1f;
            animator.SetFloat("Direction", Direction);
            SetIdleCount();
        }
        else if (Direction > 0f)
        {
            Direction = Direction - 0.1f;
            animator.SetFloat("Direction", Direction);
            SetIdleCount();
        }
        else
        {
            Direction = 0f;
            animator.SetFloat("Direction", Direction);
        }
       


	}
    public void setIdleAnimationFalse()
    {
        animator.SetBool("isIdle", false);
    }

    public void setLevelCompleteAnimationFalse()
    {
        animator.SetBool("isLevelComplete", false);
    }
    public void setLevelFailedAnimationFalse()
    {
        animator.SetBool("isLevelFail", false);
    }

    /// <summary>
    /// IdleCount is only reset when it reaches 8, so the snap to zero happens on every eighth decay
    /// frame overall, not the eighth frame of this release.
    /// </summary>
    void SetIdleCount()
    {
        IdleCount++;
        if (IdleCount == 8)
        {
            Direction = 0;
            animator.SetFloat("Direction", Direction);
            IdleCount = 0;
        }
    }
    
}
