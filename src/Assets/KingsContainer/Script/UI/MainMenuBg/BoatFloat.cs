using UnityEngine;
using System.Collections;

public class BoatFloat : MonoBehaviour
{
    [SerializeField] waterScroller waterScript;

    // Parameters for the boat's bobbing motion
    [SerializeField] float boatBobbingSize = 0.2f;      // Size of the bobbing motion
    [SerializeField] float boatBobbingFrequency = 1.0f; // Frequency of the bobbing motion

    // Parameters for the boat's tilting motion
    [SerializeField] float boatTiltAngle = 10f;       // Angle for the boat's tilting motion
    [SerializeField] float boatTiltFrequency = 1.2f;    // Frequency for the boat's tilting motion

    // Parameters for the boat's hit motion
    [SerializeField] float hitTiltAngle = 45f;          // Angle for the boat's tilt when hit
    [SerializeField] float hitDuration = 0.5f;          // Duration of the hit motion

    // Parameters for the boat's sinking motion
    [SerializeField] float sinkDepth = -10f;            // Depth to sink the boat to

    private Vector3 initialPosition;
    private float startTime;
    [SerializeField] bool isSinking;

    private float sinkStartTime;

    /// <summary>
    /// Bobbing and sinking are measured from this position, so moving the transform elsewhere is
    /// overwritten every frame.
    /// </summary>
    void Awake()
    {
        initialPosition = transform.position;
        startTime = Time.time;
    }
    private void Update()
    {
        // Once sinking, bobbing stops for good, because nothing here clears isSinking.
        if (isSinking)
        {
            SinkProcess();
            return;
        }
        // Sine of elapsed seconds in radians. A frequency of 1.0 gives one bob every 2π, about
        // 6.28 s.
        float boatYPosition = boatBobbingSize * Mathf.Sin((Time.time - startTime) * boatBobbingFrequency);
        transform.position = new Vector3(initialPosition.x, initialPosition.y + boatYPosition, initialPosition.z);




        float boatTiltZRotation = boatTiltAngle * Mathf.Sin((Time.time - startTime) * boatTiltFrequency);
        // Coroutines resume after Update, so HitReaction's rotation wins on the frames it runs.
        transform.rotation = Quaternion.Euler(0, 0, boatTiltZRotation);

    }

    [ContextMenu("test Hit")]
    public void OnHit()
    {
        StartCoroutine(HitReaction());
    }
    IEnumerator HitReaction()
    {
        float hitStartTime = Time.time;

        while (Time.time - hitStartTime <= hitDuration)
        {
            // Half a sine over hitDuration: it goes from 0 to the peak and back. With the
            // defaults, that is 45° at 0.25 s.
            float hitXYZRotation = hitTiltAngle * Mathf.Sin((Time.time - hitStartTime) * Mathf.PI / hitDuration);
            transform.rotation = Quaternion.Euler(0, 0, hitXYZRotation);

            yield return null;
        }
    }
    [ContextMenu("test Sink")]
    public void Sink()
    {
        isSinking = true;

        sinkStartTime = Time.time;
    }


    [ContextMenu("test SinkProcess")]
    void SinkProcess()
    {
        // Sinking always takes 5 s. From progress 1 on nothing is written, so the last pose stays.
        // sinkDepth is an absolute Y, not an offset.
        float sinkProgress = (Time.time - sinkStartTime) / 5;

        if (sinkProgress < 1)
        {
            transform.position = Vector3.Lerp(initialPosition, new Vector3(initialPosition.x, sinkDepth, initialPosition.z), sinkProgress);
            float goY = Mathf.Lerp(0, 90, sinkProgress);
            // Pitches from 0 to 90 degrees around X while going down.
            transform.rotation = Quaternion.Euler(goY, 0, 0);
        }
    }
}
