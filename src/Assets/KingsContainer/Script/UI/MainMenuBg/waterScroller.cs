/*
 * Animates layered water RawImages. Each layer bobs up and down on a sine wave around its starting
 * local position, and while isStartMoving is set its texture also scrolls sideways through uvRect.
 * speeds, waveSizes and waveFrequencys are read at the same index as images, so each must be at
 * least as long.
 */
using UnityEngine;
using UnityEngine.UI;

public class waterScroller : MonoBehaviour
{
    [SerializeField] RawImage[] images;
    public bool isStartMoving;
    [SerializeField] float[] speeds;
    [SerializeField] float[] waveSizes;
    [SerializeField] float[] waveFrequencys;


    Transform[] waters;
    Vector3[] initialPoss;
    float startTime;
    void Awake()
    {
        waters = new Transform[images.Length];
        initialPoss = new Vector3[images.Length];
        for (int i = 0; i < images.Length; i++)
        {
            waters[i] = images[i].transform;
            initialPoss[i] = waters[i].localPosition;
        }
        startTime = Time.time;
    }

    // Update is called once per frame
    void Update()
    {
        for (int i = 0; i < images.Length; i++)
        {
            if (isStartMoving)
            {
                var image = images[i];
                float x = image.uvRect.x;
                Rect rect = image.uvRect;
                // The % keeps the offset inside (-1, 1): an x of 0.95 plus a step of 0.1 gives
                // 0.05. A negative speed gives negative remainders.
                rect.x = (x + speeds[i] * Time.deltaTime) % 1f;
                image.uvRect = rect;

            }
            Vector3 initialPosition;
            float waveSize, waveFrequency;
            float waterYWaveOffSet;

            Transform tempImage = waters[i];
            initialPosition = initialPoss[i];
            waveSize = waveSizes[i];
            waveFrequency = waveFrequencys[i];
            // Offset is waveSize times sin(elapsed time × waveFrequency); with size 5 and
            // frequency 2 it peaks at 5 when elapsed time is π/4.
            waterYWaveOffSet = waveSize * Mathf.Sin((Time.time - startTime) * waveFrequency);
            tempImage.localPosition = new Vector3(initialPosition.x, initialPosition.y + waterYWaveOffSet, initialPosition.z);

        }

    }
}
