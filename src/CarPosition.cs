/*
 * Places the GameObject carrying this component at a fixed start pose chosen from two shared
 * static values, UserPrefs.currentEpisode and UserPrefs.currentLevel. Start runs once,
 * CarPositions dispatches on the episode to one of four per-episode methods, and each of those
 * picks a position and rotation by level. Because the choice happens only in Start, both values
 * must be set before this object is enabled; changing them later does not move the car.
 */
using UnityEngine;

public class CarPosition : MonoBehaviour
{
    public Transform firstPostion;
   
    // Start is called before the first frame update
    void Start()
    {
        // Positioning happens only here, once; Update does nothing, so nothing reapplies the pose
        // afterwards.
        CarPositions();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Episode values other than 1 to 4 match no branch, leaving the car exactly where the scene
    /// placed it.
    /// </summary>
    private void CarPositions()
    {
        if (UserPrefs.currentEpisode == 1)
        {
            CarPositionFirstEpisode();
        }
        else if (UserPrefs.currentEpisode == 2)
        {
            CarPositionSecondEpisode();
        }
        else if (UserPrefs.currentEpisode == 3)
        {
            CarPositionThirdEpisode();
        }
        else if (UserPrefs.currentEpisode == 4)
        {
            CarPositionForthEpisode();
        }
    }

    /// <summary>
    /// Each branch assigns the world position outright but calls Rotate, which adds to the rotation
    /// the object already has in its own space instead of replacing it. So the final heading is the
    /// scene's starting rotation turned by these angles; with an identity start, level 3 ends at a
    /// yaw of 180 degrees. Levels outside 1 to 8 leave both position and rotation untouched.
    /// </summary>
    private void CarPositionFirstEpisode()
    {
        if (UserPrefs.currentLevel == 1)
        {
            gameObject.transform.position = new Vector3(215.3431f, -5.137859f, -108.2012f);
            gameObject.transform.Rotate(0, -90, 0);
        }
        else if (UserPrefs.currentLevel == 2)
        {
            gameObject.transform.position = new Vector3(-14.80664f, -9.240081f, -94.17374f);
            gameObject.transform.Rotate(5.240005f, 270, 0);
        }
        else if (UserPrefs.currentLevel == 3)
        {
            gameObject.transform.position = new Vector3(-112.5311f, -11.0068f, -94.8675f);
            gameObject.transform.Rotate(0, 180, 0);
        }
        else if (UserPrefs.currentLevel == 4)
        {
            gameObject.transform.position = new Vector3(-248.3959f, -10.98381f, -6.283447f);
            gameObject.transform.Rotate(0, 90, 0);
        }
        else if (UserPrefs.currentLevel == 5)
        {
            gameObject.transform.position = new Vector3(-48.98943f, -11.01197f, 2.007561f);
            gameObject.transform.Rotate(0, 180, 0);
        }
        else if (UserPrefs.currentLevel == 6)
        {
            gameObject.transform.position = new Vector3(97.58308f, -5.087996f, 97.16007f);
            gameObject.transform.Rotate(0, 90, 0);
        }
        else if (UserPrefs.currentLevel == 7)
        {
            // Level 7 uses the same position and turn as level 6.
            gameObject.transform.position = new Vector3(97.58308f, -5.087996f, 97.16007f);
            gameObject.transform.Rotate(0, 90, 0);
        }
        else if (UserPrefs.currentLevel == 8)
        {
            gameObject.transform.position = new Vector3(96.59388f, -5.086236f, 96.42397f);
            gameObject.transform.Rotate(0, 90, 0);
        }
    }
    /// <summary>
    /// Same shape as the first episode, reusing several of its poses in a different level order;
    /// level 5 here tilts only around the z axis instead of turning.
    /// </summary>
    private void CarPositionSecondEpisode()
    {
        if (UserPrefs.currentLevel == 1)
        {
            gameObject.transform.position = new Vector3(-248.3959f, -10.98381f, -6.2834477f);
            gameObject.transform.Rotate(0, 90, 0);
        }
        else if (UserPrefs.currentLevel == 2)
        {
            gameObject.transform.position = new Vector3(96.59388f, -5.086236f, 96.42397f);
            gameObject.transform.Rotate(0, 90, 0);
        }
        else if (UserPrefs.currentLevel == 3)
        {
            gameObject.transform.position = new Vector3(-48.98943f, -11.01197f, 2.007561f);
            // A yaw of -180 gives the same heading as 180, so this matches the turn used for this
            // position in the first episode's level 5.
            gameObject.transform.Rotate(0, -180, 0);
        }
        else if (UserPrefs.currentLevel == 4)
        {
            gameObject.transform.position = new Vector3(-14.80664f, -9.240081f, -94.17374f);
            // A yaw of -91.59 differs from the 270 (the same as -90) used at this position in the
            // first episode's level 2, so the two headings end about 1.6 degrees apart.
            gameObject.transform.Rotate(5.240005f, -91.59003f, 0);
        }
        else if (UserPrefs.currentLevel == 5)
        {
            gameObject.transform.position = new Vector3(-24.67499f, -10.27634f, -99.73115f);
            gameObject.transform.Rotate(0, 0, 4.770004f);
        }
        else if (UserPrefs.currentLevel == 6)
        {
            gameObject.transform.position = new Vector3(-112.5311f, -11.0068f, -94.86749f);
            gameObject.transform.Rotate(0, -180, 0);
        }
        else if (UserPrefs.currentLevel == 7)
        {
            gameObject.transform.position = new Vector3(97.58308f, -5.087996f, 97.16007f);
            gameObject.transform.Rotate(0, 90, 0);
        }
        else if (UserPrefs.currentLevel == 8)
        {
            gameObject.transform.position = new Vector3(105.1115f,-5.05413f, 19.98074f);
            gameObject.transform.Rotate(0, -91.59003f, 0);
        }
    }

    /// <summary>
    /// The third episode again draws on shared poses; level 2 repeats the second episode's level 5
    /// pose and level 5 repeats its level 8.
    /// </summary>
    private void CarPositionThirdEpisode()
    {
        if (UserPrefs.currentLevel == 1)
        {
            gameObject.transform.position = new Vector3(97.58308f,-5.087996f, 97.16007f);
            gameObject.transform.Rotate(0, 90, 0);

        }
        else if (UserPrefs.currentLevel == 2)
        {
            gameObject.transform.position = new Vector3(-24.67499f, -10.27634f, -99.73115f);
            gameObject.transform.Rotate(0, 0, 4.770004f);
        }
        else if (UserPrefs.currentLevel == 3)
        {
            gameObject.transform.position = new Vector3(-48.98943f, -11.01197f, 2.007561f);
            gameObject.transform.Rotate(0, -180, 0);
        }
        else if (UserPrefs.currentLevel == 4)
        {
            gameObject.transform.position = new Vector3(-248.3959f, -10.98381f, -6.283447f);
            gameObject.transform.Rotate(0, 90, 0);
        }
        else if (UserPrefs.currentLevel == 5)
        {
            gameObject.transform.position = new Vector3(105.1115f, -5.05413f, 19.98074f);
            gameObject.transform.Rotate(0, -91.59003f, 0);
        }
        else if (UserPrefs.currentLevel == 6)
        {
            gameObject.transform.position = new Vector3(-112.5311f, -11.0068f, -94.86749f);
            gameObject.transform.Rotate(0, -180, 0);
        }
        else if (UserPrefs.currentLevel == 7)
        {
            gameObject.transform.position = new Vector3(-14.80664f, -9.240081f, -94.17374f);
            gameObject.transform.Rotate(5.240005f, -91.59003f, 0);
        }
        else if (UserPrefs.currentLevel == 8)
        {
            gameObject.transform.position = new Vector3(96.59388f, -5.086236f, 96.42397f);
            gameObject.transform.Rotate(0, 90, 0);
        }
    }

    /// <summary>
    /// The fourth episode handles only levels 1 to 6; any other level leaves the car unmoved.
    /// Levels 1 and 3 share one pose and levels 2 and 4 share another.
    /// </summary>
    private void CarPositionForthEpisode()
    {
        if (UserPrefs.currentLevel == 1)
        {
            gameObject.transform.position = new Vector3(370.4274f, 100f, -277.5121f);
            gameObject.transform.Rotate(0, 270, 0);

        }
        else if (UserPrefs.currentLevel == 2)
        {
            gameObject.transform.position = new Vector3(-1301.553f, 200f, -867.7394f);
            gameObject.transform.Rotate(0, 75, 0);
        }
        else if (UserPrefs.currentLevel == 3)
        {
            gameObject.transform.position = new Vector3(370.4274f, 100f, -277.5121f);
            gameObject.transform.Rotate(0, 270, 0);
        }
        else if (UserPrefs.currentLevel == 4)
        {
            gameObject.transform.position = new Vector3(-1301.553f, 200f, -867.7394f);
            gameObject.transform.Rotate(0, 75, 0);
        }
        else if (UserPrefs.currentLevel == 5)
        {
            gameObject.transform.position = new Vector3(-1539.254f, 200f, -288.8437f);
            gameObject.transform.Rotate(0, 90, 0);
        }
        else if (UserPrefs.currentLevel == 6)
        {
            gameObject.transform.position = new Vector3(-114.0674f, 11.7193f, -165.9604f);
            gameObject.transform.Rotate(0, 170, 0);
        }
    }
}
