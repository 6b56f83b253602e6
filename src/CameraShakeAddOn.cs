/*
 * Shakes the attached transform's rotation for a short burst and then snaps it back onto the
 * Follow object. Pressing O, or setting ShakeCamera, calls Shake, which records Follow's pose and
 * loads the strength. LateUpdate then jitters the rotation each frame until the strength runs out,
 * and Shakeover restores the pose.
 */
using UnityEngine;
using UnityEngine.Events;
using Invector.CharacterController;

public class CameraShakeAddOn : MonoBehaviour
{
    public float Intensity = 0.02f;
    public float DecayTime = 0.001f;
    private Vector3 MainCamera_OriginalPosition;
    private Quaternion MainCamera_OriginalRotation;
    public GameObject Follow;
    private float MainCamera_ShakeStrength;
    public vThirdPersonController myController;
    public bool ShakeCamera;
    private bool hasShaked;

    // Update is called once per frame
    public void LateUpdate()
    {
        if (Input.GetKeyDown(KeyCode.O))
        {
            ShakeCamera = true;
        }

        if (myController != null)
        {
        }
        if (ShakeCamera)
        {
            Shake();
            ShakeCamera = false;
        }
        if (MainCamera_ShakeStrength > 0)
        {
            // Each quaternion component is offset from the recorded rotation by a random amount up
            // to strength × 0.2. At the default Intensity of 0.02, that is at most ±0.004 on the
            // first frame.
            transform.rotation = new Quaternion(
                    MainCamera_OriginalRotation.x + Random.Range(-MainCamera_ShakeStrength, MainCamera_ShakeStrength) * .2f,
                    MainCamera_OriginalRotation.y + Random.Range(-MainCamera_ShakeStrength, MainCamera_ShakeStrength) * .2f,
                    MainCamera_OriginalRotation.z + Random.Range(-MainCamera_ShakeStrength, MainCamera_ShakeStrength) * .2f,
                    MainCamera_OriginalRotation.w + Random.Range(-MainCamera_ShakeStrength, MainCamera_ShakeStrength) * .2f);

            // The decay is per frame, not per second. With the defaults, 0.02 / 0.001 gives
            // roughly 20 frames of shake.
            MainCamera_ShakeStrength -= DecayTime;

            if (MainCamera_ShakeStrength <= 0)
            {
                Shakeover();
            }
        }
    }

    public void Shake()
    {
        // Follow must be assigned before any shake starts. Calling Shake again mid-shake
        // re-records the pose and resets the strength to full.
        MainCamera_OriginalPosition = Follow.transform.position;
        MainCamera_OriginalRotation = Follow.transform.rotation;
        MainCamera_ShakeStrength = Intensity;
    }

    public void Shakeover()
    {
        transform.position = Follow.transform.position;
        transform.rotation = Follow.transform.rotation;
    }
}
